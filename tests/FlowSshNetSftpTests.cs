/*
 * Drives FlowSshNet's client and SFTP channel against the local sshd: connecting behind a host-key
 * check, listing a folder, and reading the step and SFTP error codes that failed connects,
 * transfers and listings report. Each asynchronous call takes a handler whose WaitDone blocks
 * until the operation ends; after that, Success, the task step and the error record can be read.
 * Connect sets the credentials from Sftp, starts the connection and waits. The caller's host-key
 * handler or accepted fingerprint decides whether the connection gets past key exchange.
 */
using System;
using System.IO;
using Xunit;
using Zennonia.FlowSshNet;

namespace Tests
{
    /// <summary>Zennonia.FlowSshNet against the local sshd.</summary>
    public class FlowSshNetSftpTests
    {
        /// <summary>
        /// The OnHostKey handler decides on the server's key; returning true accepts it, as the
        /// transfer test does.
        /// </summary>
        static ClientBase Connect(HostKeyEventHandler onHostKey, ProgressHandler progress)
        {
            ClientBase client = new ClientBase();
            client.OnHostKey += onHostKey;
            return Connect(client, progress);
        }

        static ClientBase Connect(ClientBase client, ProgressHandler progress)
        {
            client.SetUserName(Sftp.User);
            client.SetPassword(Sftp.Password);
            client.SetHost(Sftp.Host);
            client.SetPort(22);
            client.Connect(progress);
            progress.WaitDone();
            return client;
        }

        [Fact]
        public void ClientConnectsOnlyToAnAcceptedHostKeyAndLists()
        {
            ProgressHandler progress = new ProgressHandler();
            Client client = new Client();
            // A fingerprint that cannot match the server's key makes the connection fail at step
            // 400, which DescribeConnectError renders as a key exchange failure.
            client.AcceptHostKeySha256("AAAAC3NzaC1lZDI1NTE5AAAAIBadFingerprint");
            Connect(client, progress);
            Assert.Equal(400u, progress.GetTaskSpecificStep());
            Assert.StartsWith("SSH key exchange failed", ProgressHandler.DescribeConnectError(progress.GetTaskSpecificStep(), progress.GetAuxInfo()));

            Sftp.Folder("Upload", "claims.txt");
            client = new Client();
            // Sftp.Fingerprint returns the "SHA256:"-prefixed form, while AcceptHostKeySha256 is
            // given only the part after the prefix.
            client.AcceptHostKeySha256(Sftp.Fingerprint().Substring("SHA256:".Length));
            ClientSftpChannel channel = new ClientSftpChannel(Connect(client, progress));
            Assert.True(progress.Success);
            channel.Open(progress);
            progress.WaitDone();
            ListHandler list = new ListHandler(true);
            channel.List("/Upload", list);
            list.WaitDone();
            Assert.Equal("claims.txt", Assert.Single(list.GetFileInfos()).Name);
        }

        [Fact]
        public void ExceptionInOnHostKeyReachesOnExceptionInEvent()
        {
            Exception caught = null;
            ExceptionInEventEventHandler handler = (sender, fatal, e) => caught = e;
            SshNet.OnExceptionInEvent += handler;
            try
            {
                ProgressHandler progress = new ProgressHandler();
                // The handler throws instead of deciding. The exception reaches
                // SshNet.OnExceptionInEvent, and the connection fails at the same key-exchange
                // step as a rejected key.
                Connect((sender, key) => { throw new InvalidOperationException("handler failed"); }, progress);

                Assert.Equal("handler failed", caught.Message);
                Assert.False(progress.Success);
                Assert.Equal(400u, progress.GetTaskSpecificStep());
            }
            finally
            {
                // Unsubscribing in finally keeps the static event from holding this handler after
                // the test.
                SshNet.OnExceptionInEvent -= handler;
            }
        }

        [Fact]
        public void FailedTransferAndListingReportTheStepAndTheSftpError()
        {
            ProgressHandler progress = new ProgressHandler();
            ClientSftpChannel channel = new ClientSftpChannel(Connect((sender, key) => true, progress));
            channel.Open(progress);
            progress.WaitDone();
            Assert.True(progress.Success);
            string local = Path.Combine(Programs.TempDir(), "claims.txt");
            File.WriteAllText(local, "claims");

            TransferHandler transfer = new TransferHandler();
            channel.Upload(local, "/NoSuchFolder/claims.txt", TransferFlags.Binary, transfer);
            transfer.WaitDone();
            Assert.False(transfer.Success);
            Assert.Equal(TransferOp.OpenRemoteFile, transfer.GetError().TransferOp);
            Assert.Equal((uint)SftpErrCode.NoSuchFile, transfer.GetError().ErrCode);
            Assert.StartsWith("Transfer error, type: OpenRemoteFile, SFTP error code: NoSuchFile", transfer.GetError().Describe());

            // The remote file does not exist, so the open fails and the existing local target must
            // keep its earlier contents.
            channel.Download("/Upload/none.txt", local, TransferFlags.Move, transfer);
            transfer.WaitDone();
            Assert.Equal(TransferOp.OpenRemoteFile, transfer.GetError().TransferOp);
            Assert.Equal("claims", File.ReadAllText(local));

            ListHandler list = new ListHandler(true);
            channel.List("/NoSuchFolder", list);
            list.WaitDone();
            Assert.Equal(ListOp.ListDir, list.GetError().ListOp);
            Assert.Equal((uint)SftpErrCode.NoSuchFile, list.GetError().ErrCode);
            Assert.Empty(list.GetFileInfos());
        }
    }
}
