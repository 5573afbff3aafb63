/*
 * Stand-in for the native half of Zennonia.FlowSshNet (the Module1 files, which call the native SSH
 * library and cannot be built here): the native structures that the managed classes read, laid out
 * as their constructors read them, and the Module1 and Helper members that those classes call.
 * A native wide string (std.wstring) points at text that the stand-in keeps fixed while a managed
 * object is built from it. The SSH work itself is in FlowSshC.cs.
 */
using System;
using System.Runtime.InteropServices;

namespace std
{
	[StructLayout(LayoutKind.Sequential, Size = 24)]
	internal unsafe struct wstring
	{
		internal char* text;
		internal int length;

		internal wstring(char* text, int length)
		{
			this.text = text;
			this.length = length;
		}
	}
}

namespace FlowSshCpp
{
	internal struct FileAttrs
	{
		internal int validAttrFlags;
		internal byte type;
		internal long size;
		internal int uid;
		internal int gid;
		internal int permissions;
		internal long accessTime;
		internal int accessTimeExt;
		internal long createTime;
		internal int createTimeExt;
		internal long modifyTime;
		internal int modifyTimeExt;
		internal std.wstring owner;
		internal std.wstring group;
		internal long allocSize;
		internal byte textHint;
	}

	internal struct FileInfo
	{
		internal std.wstring name;
		internal FileAttrs attrs;
	}

	internal struct SftpErr
	{
		internal int errCode;
		internal std.wstring errMsg;
	}

	internal struct ListErr
	{
		internal int listOp;
		internal int errCode;
		internal std.wstring errMsg;
	}

	internal struct TransferErr
	{
		internal int transferOp;
		internal int errCode;
		internal std.wstring errMsg;
	}

	// Read by offset: the code at 0, the aux info at 4, the description at 28.
	[StructLayout(LayoutKind.Sequential, Size = 52)]
	internal struct ForwardingErr { }

	// Read by offset: the event code at 8, the description at 12.
	[StructLayout(LayoutKind.Sequential, Size = 36)]
	internal struct ForwardingLog { }

	internal static class Client
	{
		internal struct FurtherAuth
		{
			internal byte partialSuccess;
			internal byte passwordRemaining;
			internal byte publicKeyRemaining;
		}

		internal struct PasswordChange { }
	}

	internal static class ClientSessionChannel
	{
		// Read by offset: the signal name at 0, core dumped at 24, the message at 28.
		[StructLayout(LayoutKind.Sequential, Size = 52)]
		internal struct ExitSignal { }
	}

	// The algorithm lists and options are written by offset, one byte or int per setting.
	[StructLayout(LayoutKind.Sequential, Size = 28)]
	internal struct KeyExchangeAlgs { }

	[StructLayout(LayoutKind.Sequential, Size = 9)]
	internal struct HostKeyAlgs { }

	[StructLayout(LayoutKind.Sequential, Size = 11)]
	internal struct EncryptionAlgs { }

	[StructLayout(LayoutKind.Sequential, Size = 6)]
	internal struct MacAlgs { }

	[StructLayout(LayoutKind.Sequential, Size = 2)]
	internal struct CompressionAlgs { }

	[StructLayout(LayoutKind.Sequential, Size = 40)]
	internal struct Options { }

	internal struct PublicKey { }

	internal struct Keypair { }
}

internal struct _FlowSshC_TransferStat
{
	internal ulong BytesTransferred;
	internal ulong TimeElapsedMs;
	internal ulong CurrentFileSize;
	internal ulong FinalFileSize;
	internal byte FinalFileSizeValid;
}

internal struct _FlowSshC_ExitStatus
{
	internal uint code;
}

// Handles of the native objects; the stand-in keeps its state in the managed objects instead.
internal struct ClientCpp { }
internal struct ProgressHandlerCpp { }
internal struct ForwardingHandlerCpp { }
internal struct ReceiveHandlerCpp { }
internal struct SftpHandlerCpp { }
internal struct StatHandlerCpp { }
internal struct RealPathHandlerCpp { }
internal struct ClientSessionChannelCpp { }

internal partial class Module1
{
	internal static unsafe void InitKeyExchangeAlgs(FlowSshCpp.KeyExchangeAlgs* e) { *e = default(FlowSshCpp.KeyExchangeAlgs); }
	internal static unsafe void InitHostKeyAlgs(FlowSshCpp.HostKeyAlgs* e) { *e = default(FlowSshCpp.HostKeyAlgs); }
	internal static unsafe void InitEncryptionAlgs(FlowSshCpp.EncryptionAlgs* e) { *e = default(FlowSshCpp.EncryptionAlgs); }
	internal static unsafe void InitOptions(FlowSshCpp.Options* e) { *e = default(FlowSshCpp.Options); }
}

internal static class Helper
{
	internal static unsafe string WStrToNetStr(std.wstring* s)
	{
		return s->text == null ? "" : new string(s->text, 0, s->length);
	}

	/// <summary>Seconds since 1970 (UTC) and, where the server gives them, nanoseconds.</summary>
	internal static DateTime UnixTimeToDateTime(ulong seconds, uint nanoseconds)
	{
		return new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddSeconds(seconds).AddTicks(nanoseconds / 100);
	}
}
