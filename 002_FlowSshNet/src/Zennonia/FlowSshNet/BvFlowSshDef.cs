using System;
using System.Runtime.InteropServices;


namespace Zennonia.FlowSshNet
{

/// <summary>
/// The SFTP file attributes that a FileAttrs holds.
/// </summary>
[Flags]
public enum AttrFlags : uint
{
    Size = 0x1,
    UidGid = 0x2,
    AccessTime = 0x8,
    ModifyTime = 0x20
};

public class ForwardingRule : ForwardingRuleRef
{
    public string DestHost;
    public UInt32 DestPort;
}

public sealed class ForwardingRuleExt : ForwardingRule
{
    public String ConnectInterface;
}

public delegate void BannerEventHandler(Object sender, String banner);

public delegate void DisconnectEventHandler(Object sender, DisconnectReason reason, String desc);

/// <summary>
/// Why a connection ended.
/// </summary>
public enum DisconnectReason : uint
{
    ConnectionLost = 2
};

public delegate void DoneEventHandler(Object sender);

/// <summary>
/// Whether the session asks the server for elevated rights.
/// </summary>
public enum Elevation : uint
{
    Default = 0
};

public delegate void ExceptionInEventEventHandler(Object sender, [MarshalAs (UnmanagedType.U1)] bool fatal, Exception e);

/// <summary>
/// The SFTP file types.
/// </summary>
public enum FileType : uint
{
    Regular = 1,
    Directory = 2,
    Symlink = 3,
    Special = 4,
    Unknown = 5,
    Socket = 6,
    CharDevice = 7,
    BlockDevice = 8,
    Fifo = 9
};

/// <summary>
/// Uniquely identifies a failed port forwarding request; see ForwardingErr.
/// </summary>
public enum ForwardingErrCode : uint
{
};

public delegate void ForwardingErrorEventHandler(Object sender, ForwardingErr error);

public delegate void ForwardingLogHandler(Object sender, ForwardingLog log);

public delegate void ForwardingSuccessEventHandler(Object sender, UInt32 listPort);

[return: MarshalAs (UnmanagedType.U1)]
public delegate bool FurtherAuthEventHandler(Object sender, FurtherAuth furtherAuth);


/// <summary>
/// Specifies an action in handling global requests.
/// </summary>
public enum GlobalRequests : uint
{
    AutoDetect = 0,
    Supported = 1,
    Unsupported = 2
};


[return: MarshalAs (UnmanagedType.U1)]
public delegate bool HostKeyEventHandler(Object sender, PublicKey publicKey);

[return: MarshalAs (UnmanagedType.U1)]
public delegate bool HostKeySyncEventHandler(Object sender, PublicKey publicKey, [MarshalAs (UnmanagedType.U1)] bool keyVerified);

public delegate void KexDoneEventHandler(Object sender, UInt64 kexNr, [MarshalAs (UnmanagedType.U1)] bool incoming, String kexAlg,
    String encAlg, String macAlg, String cmprAlg);

public delegate void ListErrorEventHandler(Object sender, ListErr error);

[return: MarshalAs (UnmanagedType.U1)]
public delegate bool ListEventHandler(Object sender, FileInfo[] fileInfos, [MarshalAs (UnmanagedType.U1)] bool endOfList);

/// <summary>
/// Uniquely identifies file listing operation as a step in an SFTP task.
/// See SftpErr for additional details.
/// </summary>
public enum ListOp : uint
{
    Exception = 0,
    ListDir = 100,
    ChannelNotOpen = 150
};

/// <summary>
/// Specifies if SSH flow control MUST be ignored
/// </summary>
public enum NoFlowControl : uint
{
    /// <summary>
    /// The no-flow control SSH extension is unsupported
    /// </summary>
    Unsupported = 0,
    /// <summary>
    /// The no-flow control SSH extension is supported
    /// </summary>
    Supported = 1,
    /// <summary>
    /// The no-flow control SSH extension is supported, and it is preferred even in data transfer tasks
    /// </summary>
    Preferred = 2
}

[return: MarshalAs (UnmanagedType.U1)]
public delegate bool PasswordChangeEventHandler(Object sender, PasswordChange passwordChange);

public delegate void ProgressErrorEventHandler(Object sender, UInt32 taskSpecificStep, String auxInfo);

public delegate void ProgressEventHandler(Object sender, UInt32 taskSpecificStep);

/// <summary>
/// Specifies the type of proxy to which configuration in Settings pertains.
/// </summary>
public enum ProxyType : uint
{
    None = 0,
    Socks4 = 1,
    Socks5 = 2,
    HttpConnect = 3
};

public delegate void RealPathEventHandler(Object sender, String realPath);

public delegate void ReceiveErrorEventHandler(Object sender);

public delegate void ReceiveEventHandler(Object sender, [MarshalAs (UnmanagedType.U1)] bool stdErr, byte[] data, [MarshalAs (UnmanagedType.U1)] bool eof);

/// <summary>
/// Uniquely identifies a resume-consistency error
/// See SftpErr for additional details.
/// </summary>
public enum ResumeErrCode : uint
{
    TextMode = 1,
    FileSize = 2,
    Conversion = 3,
    Content = 4,
    FileSizeError = 5
}

/// <summary>
/// Specifies whether the SSH client will try to negotiate RFC 8308 extensions
/// with the server.
/// </summary>
public enum SendExtInfo : uint
{
    Default = 0,
    /// <summary>
    /// The SSH client will negotiate RFC 8308 extensions with the server.
    /// </summary>
    Yes = 1,
    /// <summary>
    /// The SSH client will not negotiate RFC 8308 extensions with the server.
    /// </summary>
    No = 2
}

/// <summary>
/// Specifies the reply code to an SSH session ID request.
/// </summary>
public enum SessionIdReplyCode : uint
{
    Undisclosed = 0,
    SessionUnique = 1,
    ConnectionsTerminated = 2,
    TimeoutExpired = 3
}

public delegate void SessionIdReplyEventHandler(Object sender, UInt32 code);

/// <summary>
/// Uniquely identifies an SFTP error, i.e., an exception with SFTP status code.
/// See SftpErr for additional details.
/// </summary>
public enum SftpErrCode : uint
{
    Eof = 1,
    NoSuchFile = 2,
    PermissionDenied = 3,
    Failure = 4,
    BadMessage = 5,
    NoConnection = 6,
    ConnectionLost = 7,
    OpUnsupported = 8,
    InvalidHandle = 9,
    NoSuchPath = 10,
    FileAlreadyExists = 11,
    WriteProtect = 12,
    NoMedia = 13,
    NoSpaceOnFilesystem = 14,
    QuotaExceeded = 15,
    UnknownPrincipal = 16,
    LockConflict = 17,
    DirNotEmpty = 18,
    NotADirectory = 19,
    InvalidFilename = 20,
    LinkLoop = 21,
    CannotDelete = 22,
    InvalidParameter = 23,
    FileIsADirectory = 24,
    ByteRangeLockConflict = 25,
    ByteRangeLockRefused = 26,
    DeletePending = 27,
    FileCorrupt = 28,
    OwnerInvalid = 29,
    GroupInvalid = 30,
    NoMatchingByteRangeLock = 31
}

public delegate void SftpErrorEventHandler(Object sender, SftpErr error);

public delegate void SftpVersionEventHandler(Object sender, UInt32 version);

public delegate void SshVersionEventHandler(Object sender, String version);

public delegate void StartEventHandler(Object sender);

public delegate void StatEventHandler(Object sender, FileAttrs fileAttrs);

public delegate void SuccessEventHandler(Object sender);


/// <summary>
/// Specifies the state an SFTP task is currently in.
/// </summary>
public enum TaskState : uint
{
    InProgress = 100,
    Completed = 200,
    Failed = 300,
}


/// <summary>
/// Specifies how file text mode should be handled during transfer.
/// </summary>
public enum TextHint : uint
{
    KnownText = 0,
    GuessedText = 1,
    KnownBinary = 2,
    GuessedBinary = 3
}

public delegate void TransferErrorEventHandler(Object sender, TransferErr error);

[return: MarshalAs (UnmanagedType.U1)]
public delegate bool TransferEventHandler(Object sender, [MarshalAs (UnmanagedType.U1)] bool done, TransferStat transferStat);

/// <summary>
/// Flags to initialize or resume an SFTP file transfer.
/// </summary>
[Flags]
public enum TransferFlags : uint
{
    Binary = 0x00,
    AutoLf = 0x01,
    AutoStd = 0x02,
    Text = 0x03,
    TextLf = 0x04,
    Resume = 0x10,
    Overwrite = 0x20,
    Move = 0x40,
    AutoMkDir = 0x80,
    ResumeVerifiable = 0x100,
    NoSync = 0x200,
    NoBuf_PreferYes = 0x400,
    NoBuf_PreferNo = 0x800
}

/// <summary>
/// Uniquely identifies file transfer operation as a step in an SFTP task.
/// See SftpErr for additional details.
/// </summary>
public enum TransferOp : uint
{
    Exception = 0,
    MakeRemoteDir = 100,
    OpenRemoteFile = 101,
    ReadRemoteFile = 102,
    WriteRemoteFile = 103,
    ChannelNotOpen = 150,
    MakeLocalDir = 200,
    OpenLocalFile = 201,
    ReadLocalFile = 202,
    WriteLocalFile = 203,
    ResumeLocalFile = 300,
    ResumeRemoteFile = 301
}

}
