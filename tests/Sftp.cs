using System.Diagnostics;
using System.IO;

namespace Tests
{
    /// <summary>The sshd that .ci/setup starts on 127.0.0.1:22; its folders are seen here under Root.</summary>
    static class Sftp
    {
        public const string Host = "127.0.0.1", User = "billing", Password = "billing-sftp";
        public const string Root = "/srv/sftp";

        /// <summary>The host key's SHA256:... fingerprint, as ssh-keygen -l prints it.</summary>
        public static string Fingerprint(string format = "sha256")
        {
            ProcessStartInfo psi = new ProcessStartInfo("ssh-keygen", "-l -E " + format + " -f /etc/ssh/ssh_host_ed25519_key.pub") { UseShellExecute = false, RedirectStandardOutput = true };
            using (Process p = Process.Start(psi))
                return p.StandardOutput.ReadToEnd().Split(' ')[1];
        }

        /// <summary>Empties a remote folder and puts the given files in it, owned by the SFTP user.</summary>
        public static string Folder(string name, params string[] files)
        {
            string dir = Path.Combine(Root, name);
            if (Directory.Exists(dir))
                Directory.Delete(dir, true);
            Directory.CreateDirectory(dir);
            foreach (string file in files)
                File.WriteAllText(Path.Combine(dir, file), file);
            Process.Start("chown", "-R " + User + " " + dir).WaitForExit();
            return dir;
        }
    }
}
