/*
 * Stand-in for the native SSH library behind Zennonia.FlowSshNet (see Native.cs): the connect,
 * SFTP and key work, handed on to SSH.NET. As in the native library, each task runs on a worker
 * thread and ends on its handler, and results reach the managed side through the constructors
 * that read native structures (FileInfo, FileAttrs, ListErr, TransferErr).
 */
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Renci.SshNet;
using Renci.SshNet.Common;
using Renci.SshNet.Security;
using Renci.SshNet.Sftp;
using Zennonia.FlowSshNet;

internal static class FlowSshC
{
	private static void Run(Action task)
	{
		ThreadPool.QueueUserWorkItem(state => task());
	}

	internal static void Finish(ProgressHandler progress, uint taskSpecificStep, string auxInfo)
	{
		if (taskSpecificStep == 0)
			progress.Raise_OnSuccess();
		else
			progress.Raise_OnError(taskSpecificStep, auxInfo);
		progress.Base_Raise_OnDone(taskSpecificStep == 0, taskSpecificStep, auxInfo);
	}

	/// <summary>
	/// Connects; a failure ends on step 200 (connecting), 300 (SSH version), 400 (key exchange
	/// and host key) or 500 (authentication).
	/// </summary>
	internal static void Client_Connect(ClientBase client, ProgressHandler progress)
	{
		progress.Start();
		Run(() =>
		{
			uint step = 200;
			SftpClient connection = new SftpClient(client.m_host, (int)client.m_port, client.m_userName, client.m_password);
			connection.ServerIdentificationReceived += (sender, e) => { step = 400; client.Raise_OnSshVersion(e.SshIdentification.ToString()); };
			connection.HostKeyReceived += (sender, e) => e.CanTrust = client.Raise_OnHostKey(PublicKey.FromHostKey(e.HostKey));
			connection.ConnectionInfo.AuthenticationBanner += (sender, e) => client.Raise_OnBanner(e.BannerMessage);
			connection.ErrorOccurred += (sender, e) => client.Raise_OnDisconnect(DisconnectReason.ConnectionLost, e.Exception.Message);
			try
			{
				connection.Connect();
				ConnectionInfo info = connection.ConnectionInfo;
				client.Raise_OnKexDone(1, true, info.CurrentKeyExchangeAlgorithm, info.CurrentServerEncryption, info.CurrentServerHmacAlgorithm, info.CurrentServerCompressionAlgorithm);
				client.Raise_OnKexDone(1, false, info.CurrentKeyExchangeAlgorithm, info.CurrentClientEncryption, info.CurrentClientHmacAlgorithm, info.CurrentClientCompressionAlgorithm);
				client.m_connection = connection;
				Finish(progress, 0, "");
			}
			catch (SshAuthenticationException e)
			{
				Finish(progress, 500, e.Message);
			}
			catch (SshConnectionException e) when (e.DisconnectReason == Renci.SshNet.Messages.Transport.DisconnectReason.ProtocolVersionNotSupported)
			{
				Finish(progress, 300, e.Message);
			}
			catch (Exception e)
			{
				Finish(progress, step, e.Message);
			}
			if (client.m_connection != connection)
				connection.Dispose();
		});
	}

	/// <summary>
	/// The SFTP session is set up with the connection, so opening the channel needs only that.
	/// </summary>
	internal static void SftpChannel_Open(ClientSftpChannel channel, ProgressHandler progress)
	{
		progress.Start();
		Run(() =>
		{
			channel.m_open = channel.m_client.m_connection != null && channel.m_client.m_connection.IsConnected;
			Finish(progress, channel.m_open ? 0u : 100u, channel.m_open ? "" : "The client is not connected.");
		});
	}

	internal static void SftpChannel_Close(ClientSftpChannel channel, ProgressHandler progress)
	{
		progress.Start();
		Run(() =>
		{
			// Only the flag is cleared here. No SSH channel is closed and the client's connection
			// stays open, whereas in SSH, closing an SFTP channel sends a channel close to the
			// server.
			channel.m_open = false;
			Finish(progress, 0, "");
		});
	}

	/// <summary>
	/// Lists the entries of a folder, without its "." and "..".
	/// </summary>
	internal static unsafe void SftpChannel_List(ClientSftpChannel channel, string path, ListHandler list)
	{
		ListHandlerBase.S_TryLock(list);
		Run(() =>
		{
			ListHandlerBase.S_OnStart(list, channel);
			ListOp op = ListOp.ChannelNotOpen;
			try
			{
				if (!channel.m_open)
					throw new InvalidOperationException("The SFTP channel is not open.");
				op = ListOp.ListDir;
				Zennonia.FlowSshNet.FileInfo[] fileInfos = channel.m_client.m_connection.ListDirectory(path)
					.Where(file => file.Name != "." && file.Name != "..").Select(file => MakeFileInfo(file)).ToArray();
				foreach (Zennonia.FlowSshNet.FileInfo fileInfo in fileInfos)
				{
					if (!list.m_suppressSymlinkWarnings && fileInfo.Attrs.Type == FileType.Symlink)
						Console.WriteLine("Warning: {0} is a symbolic link.", fileInfo.Name);
				}
				list.Raise_OnDone(fileInfos, MakeListErr(ListOp.Exception, 0, ""));
			}
			catch (Exception e)
			{
				list.Raise_OnDone(new Zennonia.FlowSshNet.FileInfo[0], MakeListErr(op, SftpErrorCode(e), e.Message));
			}
		});
	}

	internal static void SftpChannel_Upload(ClientSftpChannel channel, string localFile, string remoteFile, TransferFlags transferFlags, TransferHandler transfer)
	{
		Transfer(channel, transfer, (transferFlags & TransferFlags.Move) != 0,
			TransferOp.OpenLocalFile, () => File.OpenRead(localFile),
			TransferOp.OpenRemoteFile, () => channel.m_client.m_connection.Create(remoteFile),
			TransferOp.WriteRemoteFile, () => File.Delete(localFile));
	}

	internal static void SftpChannel_Download(ClientSftpChannel channel, string remoteFile, string localFile, TransferFlags transferFlags, TransferHandler transfer)
	{
		Transfer(channel, transfer, (transferFlags & TransferFlags.Move) != 0,
			TransferOp.OpenRemoteFile, () => channel.m_client.m_connection.OpenRead(remoteFile),
			TransferOp.OpenLocalFile, () => File.Create(localFile),
			TransferOp.WriteLocalFile, () => channel.m_client.m_connection.DeleteFile(remoteFile));
	}

	/// <summary>
	/// Copies source to target; a failure names the step it happened in, with the SFTP status
	/// for a remote step and the system error for a local one.
	/// </summary>
	private static void Transfer(ClientSftpChannel channel, TransferHandler transfer, bool move,
		TransferOp openSourceOp, Func<Stream> openSource, TransferOp openTargetOp, Func<Stream> openTarget, TransferOp writeOp, Action removeSource)
	{
		TransferHandlerBase.S_TryLock(transfer);
		Run(() =>
		{
			TransferHandlerBase.S_OnStart(transfer, channel);
			TransferOp op = TransferOp.ChannelNotOpen;
			try
			{
				if (!channel.m_open)
					throw new InvalidOperationException("The SFTP channel is not open.");
				op = openSourceOp;
				using (Stream source = openSource())
				{
					op = openTargetOp;
					using (Stream target = openTarget())
					{
						op = writeOp;
						source.CopyTo(target);
					}
				}
				if (move)
					removeSource();
				transfer.Raise_OnDone(true, MakeTransferErr(TransferOp.Exception, 0, ""));
			}
			catch (Exception e)
			{
				uint code = (uint)op < 200 ? SftpErrorCode(e) : (uint)(e.HResult & 0xFFFF);
				transfer.Raise_OnDone(false, MakeTransferErr(op, code, e.Message));
			}
		});
	}

	private static uint SftpErrorCode(Exception e)
	{
		if (e is SftpPathNotFoundException)
			return (uint)SftpErrCode.NoSuchFile;
		if (e is SftpPermissionDeniedException)
			return (uint)SftpErrCode.PermissionDenied;
		return (uint)SftpErrCode.Failure;
	}

	private static unsafe Zennonia.FlowSshNet.FileInfo MakeFileInfo(ISftpFile file)
	{
		FlowSshCpp.FileInfo x = new FlowSshCpp.FileInfo();
		x.attrs.validAttrFlags = (int)(AttrFlags.Size | AttrFlags.UidGid | AttrFlags.AccessTime | AttrFlags.ModifyTime);
		x.attrs.type = (byte)(file.IsDirectory ? FileType.Directory : file.IsSymbolicLink ? FileType.Symlink : file.IsRegularFile ? FileType.Regular : FileType.Special);
		x.attrs.size = file.Length;
		x.attrs.uid = (int)file.UserId;
		x.attrs.gid = (int)file.GroupId;
		x.attrs.accessTime = new DateTimeOffset(file.LastAccessTimeUtc).ToUnixTimeSeconds();
		x.attrs.modifyTime = new DateTimeOffset(file.LastWriteTimeUtc).ToUnixTimeSeconds();
		fixed (char* name = file.Name)
		{
			x.name = new std.wstring(name, file.Name.Length);
			return new Zennonia.FlowSshNet.FileInfo(&x);
		}
	}

	private static unsafe ListErr MakeListErr(ListOp op, uint errCode, string errMsg)
	{
		FlowSshCpp.ListErr x = new FlowSshCpp.ListErr { listOp = (int)op, errCode = (int)errCode };
		fixed (char* text = errMsg)
		{
			x.errMsg = new std.wstring(text, errMsg.Length);
			return new ListErr(&x);
		}
	}

	private static unsafe TransferErr MakeTransferErr(TransferOp op, uint errCode, string errMsg)
	{
		FlowSshCpp.TransferErr x = new FlowSshCpp.TransferErr { transferOp = (int)op, errCode = (int)errCode };
		fixed (char* text = errMsg)
		{
			x.errMsg = new std.wstring(text, errMsg.Length);
			return new TransferErr(&x);
		}
	}

	/// <summary>
	/// A new RSA keypair; its public part in the SSH wire format.
	/// </summary>
	internal static byte[] Keypair_CreateNew(string alg, uint bitCount)
	{
		if (alg != "rsa" && alg != "ssh-rsa")
			throw new DataAllocException("Keys of type '" + alg + "' cannot be created.");
		try
		{
			using (RSACryptoServiceProvider rsa = new RSACryptoServiceProvider((int)bitCount))
			{
				RSAParameters key = rsa.ExportParameters(false);
				MemoryStream blob = new MemoryStream();
				WriteString(blob, Encoding.ASCII.GetBytes("ssh-rsa"));
				WriteString(blob, key.Exponent[0] >= 0x80 ? new byte[] { 0 }.Concat(key.Exponent).ToArray() : key.Exponent);
				WriteString(blob, key.Modulus[0] >= 0x80 ? new byte[] { 0 }.Concat(key.Modulus).ToArray() : key.Modulus);
				return blob.ToArray();
			}
		}
		catch (CryptographicException e)
		{
			throw new DataAllocException(e.Message);
		}
	}

	private static void WriteString(Stream stream, byte[] data)
	{
		stream.Write(new[] { (byte)(data.Length >> 24), (byte)(data.Length >> 16), (byte)(data.Length >> 8), (byte)data.Length }, 0, 4);
		stream.Write(data, 0, data.Length);
	}

	/// <summary>
	/// An exported private key in any format that SSH.NET reads; its public part in the SSH wire format.
	/// </summary>
	internal static byte[] Keypair_CreateFromData(byte[] data, string passphrase)
	{
		try
		{
			using (PrivateKeyFile key = new PrivateKeyFile(new MemoryStream(data), passphrase))
			{
				return key.HostKeyAlgorithms.First().Data;
			}
		}
		catch (Exception e)
		{
			throw new KeypairLoadException(e.Message);
		}
	}

	/// <summary>
	/// An exported public key, OpenSSH's one-line form or the RFC 4716 form, in the SSH wire format.
	/// </summary>
	internal static byte[] PublicKey_CreateFromData(byte[] data)
	{
		string[] lines = Encoding.ASCII.GetString(data).Trim().Split('\n').Select(line => line.Trim()).ToArray();
		string body = "";
		if (lines[0] == "---- BEGIN SSH2 PUBLIC KEY ----")
		{
			bool header = false;
			foreach (string line in lines.Skip(1).TakeWhile(line => line != "---- END SSH2 PUBLIC KEY ----"))
			{
				// A header line is "Tag: value", continued on the next line after a trailing backslash.
				if (header || line.Contains(":"))
					header = line.EndsWith("\\");
				else
					body += line;
			}
		}
		else if (lines.Length == 1 && lines[0].Split(' ').Length > 1)
		{
			body = lines[0].Split(' ')[1];
		}
		try
		{
			byte[] blob = Convert.FromBase64String(body);
			int nameLength = blob[0] << 24 | blob[1] << 16 | blob[2] << 8 | blob[3];
			if (nameLength > 0 && nameLength < blob.Length - 4 && Regex.IsMatch(Encoding.ASCII.GetString(blob, 4, nameLength), "^[a-z0-9@.-]+$"))
				return blob;
		}
		catch (Exception)
		{
		}
		throw new PublicKeyLoadException("The data holds no public key.");
	}

	internal static bool PublicKey_IsEqual(byte[] key1, byte[] key2)
	{
		return key1.SequenceEqual(key2);
	}

	internal static string PublicKey_GetMd5(byte[] key)
	{
		using (MD5 md5 = MD5.Create())
			return BitConverter.ToString(md5.ComputeHash(key)).Replace('-', ':').ToLowerInvariant();
	}

	internal static string PublicKey_GetSha256(byte[] key)
	{
		using (SHA256 sha256 = SHA256.Create())
			return Convert.ToBase64String(sha256.ComputeHash(key)).TrimEnd('=');
	}

	/// <summary>
	/// The bubble-babble encoding of the key's SHA-1 hash.
	/// </summary>
	internal static string PublicKey_GetBubbleBabble(byte[] key)
	{
		const string vowels = "aeiouy", consonants = "bcdfghklmnprstvzx";
		byte[] data;
		using (SHA1 sha1 = SHA1.Create())
			data = sha1.ComputeHash(key);
		StringBuilder result = new StringBuilder("x");
		int seed = 1, rounds = data.Length / 2 + 1;
		for (int i = 0; i < rounds; i++)
		{
			if (i + 1 < rounds || data.Length % 2 != 0)
			{
				int byte1 = data[2 * i];
				result.Append(vowels[(((byte1 >> 6) & 3) + seed) % 6]).Append(consonants[(byte1 >> 2) & 15]).Append(vowels[((byte1 & 3) + seed / 6) % 6]);
				if (i + 1 < rounds)
				{
					int byte2 = data[2 * i + 1];
					result.Append(consonants[(byte2 >> 4) & 15]).Append('-').Append(consonants[byte2 & 15]);
					seed = (seed * 5 + byte1 * 7 + byte2) % 36;
				}
			}
			else
			{
				result.Append(vowels[seed % 6]).Append(consonants[16]).Append(vowels[seed / 6]);
			}
		}
		return result.Append('x').ToString();
	}
}
