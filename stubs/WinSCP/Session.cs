/*
 * Stand-in for WinSCP's .NET assembly, which no package registry serves: the members that
 * ITS.exe (003) and RalvaNix (005) call, doing real SFTP through SSH.NET. Local paths may use
 * '\' or '/'; a path's last part may be a file mask (a.csv, *, *.txt) and a target's last part an
 * operation mask (*_stamp.* makes a.csv into a_stamp.csv). Folders are never transferred. The
 * transfer mode changes nothing here, as local and remote files end their lines alike.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using Renci.SshNet;
using Renci.SshNet.Common;

namespace WinSCP
{
    public enum Protocol { Sftp }

    public enum EnumerationOptions { None }

    public sealed class SessionOptions
    {
        public Protocol Protocol { get; set; }
        public string HostName { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
        /// <summary>The host key's SHA-256 fingerprint as ssh-keygen -l prints it, or its MD5 in hex.</summary>
        public string SshHostKeyFingerprint { get; set; }
    }

    public sealed class Session : IDisposable
    {
        private SftpClient client;

        public void Open(SessionOptions sessionOptions)
        {
            // The port is always 22 here, as these options carry none; WinSCP takes it from
            // SessionOptions.PortNumber.
            client = new SftpClient(sessionOptions.HostName, 22, sessionOptions.UserName, sessionOptions.Password);
            client.HostKeyReceived += (sender, e) => e.CanTrust = IsKnownKey(sessionOptions.SshHostKeyFingerprint, e);
            try
            {
                client.Connect();
            }
            catch (Exception ex)
            {
                throw new SessionRemoteException("Connection failed. " + ex.Message, ex);
            }
        }

        private static bool IsKnownKey(string fingerprint, HostKeyEventArgs e)
        {
            foreach (string part in (fingerprint ?? "").Split(' '))
            {
                string value = Regex.Replace(part, "^(SHA256|MD5):", "").TrimEnd('=');
                if (value.Length > 0 && (value == e.FingerPrintSHA256 || string.Equals(value, e.FingerPrintMD5, StringComparison.OrdinalIgnoreCase)))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// The options are never read: WinSCP applies their timestamps, permissions, file mask and
        /// resume setting, while this stub copies the bytes only.
        /// </summary>
        public TransferOperationResult PutFiles(string localPath, string remotePath, bool remove, TransferOptions options)
        {
            localPath = LocalPath(localPath);
            string folder = localPath, mask = "*";
            if (!Directory.Exists(localPath))
            {
                folder = Path.GetDirectoryName(localPath);
                mask = Path.GetFileName(localPath);
            }
            TransferOperationResult result = new TransferOperationResult();
            foreach (string file in Directory.GetFiles(folder.Length == 0 ? "." : folder, mask))
            {
                string target = Target(remotePath, '/', Path.GetFileName(file));
                Transfer(result, file, target, () =>
                {
                    using (Stream stream = File.OpenRead(file))
                    {
                        client.UploadFile(stream, target);
                    }
                    if (remove)
                    {
                        File.Delete(file);
                    }
                });
            }
            return result;
        }

        /// <summary>
        /// As in PutFiles, the options go unread.
        /// </summary>
        public TransferOperationResult GetFiles(string remotePath, string localPath, bool remove, TransferOptions options)
        {
            int slash = remotePath.LastIndexOf('/');
            Regex mask = FileMask(remotePath.Substring(slash + 1));
            TransferOperationResult result = new TransferOperationResult();
            foreach (var file in client.ListDirectory(slash <= 0 ? "/" : remotePath.Substring(0, slash)))
            {
                if (file.IsDirectory || !mask.IsMatch(file.Name))
                {
                    continue;
                }
                string target = Target(LocalPath(localPath), Path.DirectorySeparatorChar, file.Name);
                Transfer(result, file.FullName, target, () =>
                {
                    using (Stream remote = client.OpenRead(file.FullName))
                    using (Stream stream = File.Create(target))
                    {
                        remote.CopyTo(stream);
                    }
                    if (remove)
                    {
                        client.DeleteFile(file.FullName);
                    }
                });
            }
            return result;
        }

        public TransferOperationResult GetFilesToDirectory(string remoteDirectory, string localDirectory, string filemask, bool remove, TransferOptions options)
        {
            return GetFiles(RemotePath.Combine(remoteDirectory, filemask ?? "*"), Path.Combine(LocalPath(localDirectory), "*"), remove, options);
        }

        public IEnumerable<RemoteFileInfo> EnumerateRemoteFiles(string path, string mask, EnumerationOptions options)
        {
            Regex regex = FileMask(mask ?? "*");
            List<RemoteFileInfo> files = new List<RemoteFileInfo>();
            foreach (var file in client.ListDirectory(path))
            {
                if (!file.IsDirectory && regex.IsMatch(file.Name))
                {
                    files.Add(new RemoteFileInfo { Name = file.Name, FullName = file.FullName });
                }
            }
            return files;
        }

        public void MoveFile(string sourcePath, string targetPath)
        {
            try
            {
                client.RenameFile(sourcePath, targetPath);
            }
            catch (Exception ex)
            {
                throw new SessionRemoteException(ex.Message, ex);
            }
        }

        public void Dispose()
        {
            if (client != null)
            {
                client.Dispose();
            }
        }

        private static void Transfer(TransferOperationResult result, string source, string destination, Action copy)
        {
            try
            {
                copy();
                result.Transfers.Add(new TransferEventArgs { FileName = source, Destination = destination });
            }
            catch (Exception ex)
            {
                result.Failures.Add(new SessionRemoteException("Transfer of '" + source + "' to '" + destination + "' failed. " + ex.Message, ex));
            }
        }

        private static string LocalPath(string path)
        {
            return path.Replace('\\', Path.DirectorySeparatorChar);
        }

        /// <summary>
        /// Only * and ? are wildcards here; WinSCP's masks also take character sets in brackets and
        /// exclusions after |, which this pattern matches as literal text.
        /// </summary>
        private static Regex FileMask(string mask)
        {
            return new Regex("^" + Regex.Escape(mask).Replace(@"\*", ".*").Replace(@"\?", ".") + "$");
        }

        /// <summary>
        /// The file a transfer writes: a path ending in the separator takes the source's name, an
        /// operation mask is filled from it, and any other path names the target itself.
        /// </summary>
        private static string Target(string path, char separator, string name)
        {
            int end = path.LastIndexOf(separator) + 1;
            string mask = path.Substring(end);
            if (mask.Length == 0)
            {
                return path + name;
            }
            if (mask.IndexOf('*') < 0)
            {
                return path;
            }
            int maskDot = mask.LastIndexOf('.'), nameDot = name.LastIndexOf('.');
            if (maskDot < 0)
            {
                return path.Substring(0, end) + mask.Replace("*", name);
            }
            string stem = nameDot < 0 ? name : name.Substring(0, nameDot), extension = nameDot < 0 ? "" : name.Substring(nameDot + 1);
            return path.Substring(0, end) + mask.Substring(0, maskDot).Replace("*", stem) + "." + mask.Substring(maskDot + 1).Replace("*", extension);
        }
    }
}
