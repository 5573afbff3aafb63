/*
 * Stand-in for WinSCP's .NET assembly (see Session.cs): the transfer options and results that
 * ITS.exe and RalvaNix read.
 */
using System;
using System.Collections.ObjectModel;

namespace WinSCP
{
    public enum TransferMode { Binary, Ascii }

    public enum TransferResumeSupportState { Off }

    public sealed class FilePermissions
    {
    }

    public sealed class TransferResumeSupport
    {
        public TransferResumeSupportState State { get; set; }
    }

    public sealed class TransferOptions
    {
        public TransferMode TransferMode { get; set; }
        /// <summary>
        /// Defaults to false in this stub, while WinSCP's defaults to true; Session here does not
        /// read it either way.
        /// </summary>
        public bool PreserveTimestamp { get; set; }
        public FilePermissions FilePermissions { get; set; }
        /// <summary>Folders are never transferred, so a mask that leaves them out (|*/) holds anyway.</summary>
        public string FileMask { get; set; }
        public TransferResumeSupport ResumeSupport { get; } = new TransferResumeSupport();
    }

    public sealed class TransferEventArgs
    {
        public string FileName { get; internal set; }
        public string Destination { get; internal set; }
    }

    public sealed class TransferEventArgsCollection : Collection<TransferEventArgs>
    {
    }

    public sealed class SessionRemoteException : Exception
    {
        internal SessionRemoteException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }

    public sealed class SessionRemoteExceptionCollection : Collection<SessionRemoteException>
    {
    }

    public sealed class TransferOperationResult
    {
        public TransferEventArgsCollection Transfers { get; } = new TransferEventArgsCollection();
        public SessionRemoteExceptionCollection Failures { get; } = new SessionRemoteExceptionCollection();
        public bool IsSuccess
        {
            get { return Failures.Count == 0; }
        }
    }

    public sealed class RemoteFileInfo
    {
        public string Name { get; internal set; }
        public string FullName { get; internal set; }
    }

    public static class RemotePath
    {
        public static string Combine(string path1, string path2)
        {
            if (path2.StartsWith("/") || path1.Length == 0)
            {
                return path2;
            }
            return path1.EndsWith("/") ? path1 + path2 : path1 + "/" + path2;
        }
    }
}
