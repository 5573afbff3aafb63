using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace Zennonia.FlowSshNet
{
	/// <summary>Base FlowSSH client class to be used when advanced control is needed.</summary>
	public partial class ClientBase : MainBase, IDisposable
	{
		private SshVersionEventHandler m_onSshVersion;
			public event SshVersionEventHandler OnSshVersion
			{
				[MethodImpl(MethodImplOptions.Synchronized)]
				add { lock (this) m_onSshVersion = (SshVersionEventHandler)Delegate.Combine(m_onSshVersion, value); }
				[MethodImpl(MethodImplOptions.Synchronized)]
				remove { lock (this) m_onSshVersion = (SshVersionEventHandler)Delegate.Remove(m_onSshVersion, value); }
			}
			[global::System.Runtime.CompilerServices.SpecialName]
			protected void raise_OnSshVersion(object sender, string version)
			{
				var handler = m_onSshVersion;
				if (handler != null) handler(sender, version);
			}

		private HostKeyEventHandler m_onHostKey;
			public event HostKeyEventHandler OnHostKey
			{
				[MethodImpl(MethodImplOptions.Synchronized)]
				add { lock (this) m_onHostKey = (HostKeyEventHandler)Delegate.Combine(m_onHostKey, value); }
				[MethodImpl(MethodImplOptions.Synchronized)]
				remove { lock (this) m_onHostKey = (HostKeyEventHandler)Delegate.Remove(m_onHostKey, value); }
			}
			[global::System.Runtime.CompilerServices.SpecialName][return: MarshalAs(UnmanagedType.U1)]
			protected bool raise_OnHostKey(object sender, PublicKey publicKey)
			{
				var handler = m_onHostKey;
				if (handler != null) return handler(sender, publicKey);
				return false;
			}

		private KexDoneEventHandler m_onKexDone;
			public event KexDoneEventHandler OnKexDone
			{
				[MethodImpl(MethodImplOptions.Synchronized)]
				add { lock (this) m_onKexDone = (KexDoneEventHandler)Delegate.Combine(m_onKexDone, value); }
				[MethodImpl(MethodImplOptions.Synchronized)]
				remove { lock (this) m_onKexDone = (KexDoneEventHandler)Delegate.Remove(m_onKexDone, value); }
			}
			[global::System.Runtime.CompilerServices.SpecialName]
			protected void raise_OnKexDone(object sender, ulong kexNr, [MarshalAs(UnmanagedType.U1)] bool incoming, string kexAlg, string encAlg, string macAlg, string cmprAlg)
			{
				var handler = m_onKexDone;
				if (handler != null) handler(sender, kexNr, incoming, kexAlg, encAlg, macAlg, cmprAlg);
			}

		private FurtherAuthEventHandler m_onFurtherAuth;
			public event FurtherAuthEventHandler OnFurtherAuth
			{
				[MethodImpl(MethodImplOptions.Synchronized)]
				add { lock (this) m_onFurtherAuth = (FurtherAuthEventHandler)Delegate.Combine(m_onFurtherAuth, value); }
				[MethodImpl(MethodImplOptions.Synchronized)]
				remove { lock (this) m_onFurtherAuth = (FurtherAuthEventHandler)Delegate.Remove(m_onFurtherAuth, value); }
			}
			[global::System.Runtime.CompilerServices.SpecialName][return: MarshalAs(UnmanagedType.U1)]
			protected bool raise_OnFurtherAuth(object sender, FurtherAuth furtherAuth)
			{
				var handler = m_onFurtherAuth;
				if (handler != null) return handler(sender, furtherAuth);
				return false;
			}

		private PasswordChangeEventHandler m_onPasswordChange;
			public event PasswordChangeEventHandler OnPasswordChange
			{
				[MethodImpl(MethodImplOptions.Synchronized)]
				add { lock (this) m_onPasswordChange = (PasswordChangeEventHandler)Delegate.Combine(m_onPasswordChange, value); }
				[MethodImpl(MethodImplOptions.Synchronized)]
				remove { lock (this) m_onPasswordChange = (PasswordChangeEventHandler)Delegate.Remove(m_onPasswordChange, value); }
			}
			[global::System.Runtime.CompilerServices.SpecialName][return: MarshalAs(UnmanagedType.U1)]
			protected bool raise_OnPasswordChange(object sender, PasswordChange passwordChange)
			{
				var handler = m_onPasswordChange;
				if (handler != null) return handler(sender, passwordChange);
				return false;
			}

		private BannerEventHandler m_onBanner;
			public event BannerEventHandler OnBanner
			{
				[MethodImpl(MethodImplOptions.Synchronized)]
				add { lock (this) m_onBanner = (BannerEventHandler)Delegate.Combine(m_onBanner, value); }
				[MethodImpl(MethodImplOptions.Synchronized)]
				remove { lock (this) m_onBanner = (BannerEventHandler)Delegate.Remove(m_onBanner, value); }
			}
			[global::System.Runtime.CompilerServices.SpecialName]
			protected void raise_OnBanner(object sender, string banner)
			{
				var handler = m_onBanner;
				if (handler != null) handler(sender, banner);
			}

		private SessionIdReplyEventHandler m_onSessionIdReply;
			public event SessionIdReplyEventHandler OnSessionIdReply
			{
				[MethodImpl(MethodImplOptions.Synchronized)]
				add { lock (this) m_onSessionIdReply = (SessionIdReplyEventHandler)Delegate.Combine(m_onSessionIdReply, value); }
				[MethodImpl(MethodImplOptions.Synchronized)]
				remove { lock (this) m_onSessionIdReply = (SessionIdReplyEventHandler)Delegate.Remove(m_onSessionIdReply, value); }
			}
			[global::System.Runtime.CompilerServices.SpecialName]
			protected void raise_OnSessionIdReply(object sender, uint code)
			{
				var handler = m_onSessionIdReply;
				if (handler != null) handler(sender, code);
			}

		private HostKeySyncEventHandler m_onHostKeySync;
			public event HostKeySyncEventHandler OnHostKeySync
			{
				[MethodImpl(MethodImplOptions.Synchronized)]
				add { lock (this) m_onHostKeySync = (HostKeySyncEventHandler)Delegate.Combine(m_onHostKeySync, value); }
				[MethodImpl(MethodImplOptions.Synchronized)]
				remove { lock (this) m_onHostKeySync = (HostKeySyncEventHandler)Delegate.Remove(m_onHostKeySync, value); }
			}
			[global::System.Runtime.CompilerServices.SpecialName][return: MarshalAs(UnmanagedType.U1)]
			protected bool raise_OnHostKeySync(object sender, PublicKey publicKey, [MarshalAs(UnmanagedType.U1)] bool keyVerified)
			{
				var handler = m_onHostKeySync;
				if (handler != null) return handler(sender, publicKey, keyVerified);
				return false;
			}

		private ForwardingLogHandler m_onForwardingLog;
			public event ForwardingLogHandler OnForwardingLog
			{
				[MethodImpl(MethodImplOptions.Synchronized)]
				add { lock (this) m_onForwardingLog = (ForwardingLogHandler)Delegate.Combine(m_onForwardingLog, value); }
				[MethodImpl(MethodImplOptions.Synchronized)]
				remove { lock (this) m_onForwardingLog = (ForwardingLogHandler)Delegate.Remove(m_onForwardingLog, value); }
			}
			[global::System.Runtime.CompilerServices.SpecialName]
			protected void raise_OnForwardingLog(object sender, ForwardingLog log)
			{
				var handler = m_onForwardingLog;
				if (handler != null) handler(sender, log);
			}

		private DisconnectEventHandler m_onDisconnect;
			public event DisconnectEventHandler OnDisconnect
			{
				[MethodImpl(MethodImplOptions.Synchronized)]
				add { lock (this) m_onDisconnect = (DisconnectEventHandler)Delegate.Combine(m_onDisconnect, value); }
				[MethodImpl(MethodImplOptions.Synchronized)]
				remove { lock (this) m_onDisconnect = (DisconnectEventHandler)Delegate.Remove(m_onDisconnect, value); }
			}
			[global::System.Runtime.CompilerServices.SpecialName]
			protected void raise_OnDisconnect(object sender, DisconnectReason reason, string desc)
			{
				var handler = m_onDisconnect;
				if (handler != null) handler(sender, reason, desc);
			}

		internal void Raise_OnSshVersion(string version)
		{
			try { raise_OnSshVersion(this, version); }
			catch (Exception ex) { SshNet.Raise_OnExceptionInEvent(this, false, ex); }
		}

		[return: MarshalAs(UnmanagedType.U1)]
		internal bool Raise_OnHostKey(PublicKey publicKey)
		{
			try { return raise_OnHostKey(this, publicKey); }
			catch (Exception ex) { SshNet.Raise_OnExceptionInEvent(this, false, ex); return false; }
		}

		internal void Raise_OnKexDone(ulong kexNr, [MarshalAs(UnmanagedType.U1)] bool incoming, string kexAlg, string encAlg, string macAlg, string cmprAlg)
		{
			try { raise_OnKexDone(this, kexNr, incoming, kexAlg, encAlg, macAlg, cmprAlg); }
			catch (Exception ex) { SshNet.Raise_OnExceptionInEvent(this, false, ex); }
		}

		[return: MarshalAs(UnmanagedType.U1)]
		internal bool Raise_OnFurtherAuth(FurtherAuth furtherAuth)
		{ try {
			try { return raise_OnFurtherAuth(this, furtherAuth); }
			catch (Exception ex) { SshNet.Raise_OnExceptionInEvent(this, false, ex); }
			return false; } finally { furtherAuth.ResetFlowSshCpp(); } }

		[return: MarshalAs(UnmanagedType.U1)]
		internal bool Raise_OnPasswordChange(PasswordChange passwordChange)
		{ try {
			try { return raise_OnPasswordChange(this, passwordChange); }
			catch (Exception ex) { SshNet.Raise_OnExceptionInEvent(this, false, ex); }
			return false; } finally { passwordChange.ResetFlowSshCpp(); } }

		internal void Raise_OnBanner(string banner)
		{
			try { raise_OnBanner(this, banner); }
			catch (Exception ex) { SshNet.Raise_OnExceptionInEvent(this, false, ex); }
		}

		internal void Raise_OnSessionIdReply(uint code)
		{
			try { raise_OnSessionIdReply(this, code); }
			catch (Exception ex) { SshNet.Raise_OnExceptionInEvent(this, false, ex); }
		}

		[return: MarshalAs(UnmanagedType.U1)]
		internal bool Raise_OnHostKeySync(PublicKey publicKey, [MarshalAs(UnmanagedType.U1)] bool keyVerified)
		{
			try { return raise_OnHostKeySync(this, publicKey, keyVerified); }
			catch (Exception ex) { SshNet.Raise_OnExceptionInEvent(this, false, ex); return false; }
		}

		internal void Raise_OnForwardingLog(ForwardingLog log)
		{
			try { raise_OnForwardingLog(this, log); }
			catch (Exception ex) { SshNet.Raise_OnExceptionInEvent(this, false, ex); }
		}

		internal void Raise_OnDisconnect(DisconnectReason reason, string desc)
		{
			try { raise_OnDisconnect(this, reason, desc); }
			catch (Exception ex) { SshNet.Raise_OnExceptionInEvent(this, false, ex); }
		}

		#if !NO_UNSAFE
		private unsafe ClientCpp* m_flowSshCpp;
		#endif

		[HandleProcessCorruptedStateExceptions]
		protected virtual unsafe
		void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				this_DisposableDestructor();
			}
			else
			{
				this_Finalize_trampoline();
			}
		}
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		~ClientBase()
		{
			Dispose(false);
		}
	}

	/// <summary>Class for basic usage of FlowSSH. Derive from this class to specify simple handling of callback events.</summary>
	public class Client : ClientBase
	{
		/// <summary>Client constructor.</summary>
		public Client()
		{
			try
			{
				OnSshVersion += new SshVersionEventHandler(BuiltIn_OnSshVersion);
				OnHostKey += new HostKeyEventHandler(BuiltIn_OnHostKey);
				OnKexDone += new KexDoneEventHandler(BuiltIn_OnKexDone);
				OnFurtherAuth += new FurtherAuthEventHandler(BuiltIn_OnFurtherAuth);
				OnPasswordChange += new PasswordChangeEventHandler(BuiltIn_OnPasswordChange);
				OnBanner += new BannerEventHandler(BuiltIn_OnBanner);
				OnSessionIdReply += new SessionIdReplyEventHandler(BuiltIn_OnSessionIdReply);
				OnForwardingLog += new ForwardingLogHandler(BuiltIn_OnForwardingLog);
				OnDisconnect += new DisconnectEventHandler(BuiltIn_OnDisconnect);
			}
			catch
			{
				Dispose(true);
				throw;
			}
		}

		/// <summary>Called when client receives SSH version from the server.</summary>
		/// <param name="sender">The sender client.</param>
		/// <param name="version">Server version string.</param>
		private void BuiltIn_OnSshVersion(object sender, string version)
		{
			Console.WriteLine("Server version string: {0}", version);
		}

		/// <summary>Called when client receives host key from the server.</summary>
		/// <param name="sender">The sender client.</param>
		/// <param name="publicKey">The host key.</param>
		/// <returns><c>true</c> if the host key matches an accepted key or fingerprint, <c>false</c> otherwise.</returns>
		[return: MarshalAs(UnmanagedType.U1)]
		private bool BuiltIn_OnHostKey(object sender, PublicKey publicKey)
		{
			m_serverHostKey = publicKey;

			if (m_acceptHostKeys_keys != null)
			foreach (var key in m_acceptHostKeys_keys)
			{
				if (publicKey.IsEqual(key)) return true;
			}

			if (m_acceptHostKeys_bb != null)
			foreach (var key in m_acceptHostKeys_bb)
			{
				if (publicKey.GetBubbleBabble().Equals(key, StringComparison.InvariantCultureIgnoreCase)) return true;
			}

			if (m_acceptHostKeys_md5 != null)
			foreach (var key in m_acceptHostKeys_md5)
			{
				if (publicKey.GetMd5().Equals(key, StringComparison.InvariantCultureIgnoreCase)) return true;
			}

			if (m_acceptHostKeys_sha256 != null)
			foreach (var key in m_acceptHostKeys_sha256)
			{
				if (publicKey.GetSha256().Equals(key, StringComparison.InvariantCulture)) return true;
			}
			return false;
		}

		private List<PublicKey> m_acceptHostKeys_keys;
		private List<string> m_acceptHostKeys_bb;
		private List<string> m_acceptHostKeys_md5;
		private List<string> m_acceptHostKeys_sha256;
		private PublicKey m_serverHostKey;

		/// <summary>Accepts the given host key when the server sends it.</summary>
		/// <param name="publicKey">The host key to accept.</param>
		public void AcceptHostKey(PublicKey publicKey)
		{
			if (m_acceptHostKeys_keys == null) m_acceptHostKeys_keys = new List<PublicKey>();
			m_acceptHostKeys_keys.Add(publicKey);
		}

		/// <summary>Accepts the host key that has the given bubble-babble fingerprint.</summary>
		/// <param name="fingerprint">The fingerprint, as PublicKey.GetBubbleBabble gives it.</param>
		public void AcceptHostKeyBB(string fingerprint)
		{
			if (m_acceptHostKeys_bb == null) m_acceptHostKeys_bb = new List<string>();
			m_acceptHostKeys_bb.Add(fingerprint);
		}

		/// <summary>Accepts the host key that has the given MD5 fingerprint.</summary>
		/// <param name="fingerprint">The fingerprint, as PublicKey.GetMd5 gives it.</param>
		public void AcceptHostKeyMd5(string fingerprint)
		{
			if (m_acceptHostKeys_md5 == null) m_acceptHostKeys_md5 = new List<string>();
			m_acceptHostKeys_md5.Add(fingerprint);
		}

		/// <summary>Accepts the host key that has the given SHA-256 fingerprint.</summary>
		/// <param name="fingerprint">The fingerprint, as PublicKey.GetSha256 gives it.</param>
		public void AcceptHostKeySha256(string fingerprint)
		{
			if (m_acceptHostKeys_sha256 == null) m_acceptHostKeys_sha256 = new List<string>();
			m_acceptHostKeys_sha256.Add(fingerprint);
		}

		/// <summary>Called when client receives notification about completed key exchange (with server).</summary>
		/// <param name="sender">The sender client.</param>
		/// <param name="kexNr">Number of the key exchange.</param>
		/// <param name="incoming"><c>true</c> for the incoming direction, <c>false</c> for outgoing.</param>
		/// <param name="kexAlg">Key exchange algorithm.</param>
		/// <param name="encAlg">Encryption algorithm.</param>
		/// <param name="macAlg">Integrity (MAC) algorithm.</param>
		/// <param name="cmprAlg">Compression algorithm.</param>
		private
		void BuiltIn_OnKexDone(object sender,
								 ulong kexNr, [MarshalAs(UnmanagedType.U1)] bool incoming,
								 string kexAlg, string encAlg, string macAlg, string cmprAlg)
		{
			var dir = incoming ? "incoming" : "outgoing";
			Console.WriteLine("Key exchange {0} done ({1}), key exchange: {2}, encryption: {3}, integrity: {4}, compression: {5}", kexNr, dir, kexAlg, encAlg, macAlg, cmprAlg);
		}
		/// <summary> Called when the server rejects authentication or reports partial success.
		/// </summary>
		/// <param name="sender">The sender client.</param>
		/// <param name="furtherAuth">Further authentication parameters.</param>
		/// <returns>Whether to continue authentication.</returns>
		[return: MarshalAs(UnmanagedType.U1)]
		private
		bool BuiltIn_OnFurtherAuth(object sender, FurtherAuth furtherAuth)
		{
			var success = furtherAuth.HavePartialSuccess() ? " succeeded partially" : " failed";
			string passwordText = null;
			if (furtherAuth.IsPasswordRemaining()) passwordText = "; could continue with 'password'";
			string publicKeyText = null;
			if (furtherAuth.IsPublicKeyRemaining()) publicKeyText = "; could continue with 'publickey'";
			Console.WriteLine("Authentication {0}{1}{2}", success, passwordText, publicKeyText);
			return false;
		}
		/// <summary>Called when the server requests a password change.</summary>
		/// <param name="sender">The sender client.</param>
		/// <param name="passwordChange">Password change object.</param>
		/// <returns><c>true</c> to continue, <c>false</c> not to.</returns>
		[return: MarshalAs(UnmanagedType.U1)]
		private
		bool BuiltIn_OnPasswordChange(object sender, PasswordChange passwordChange)
		{
			Console.WriteLine("Password change requested by server, but not supported by this client.");
			return false;
		}
		/// <summary>Called when client receives the server's authentication banner.</summary>
		/// <param name="sender">The sender client.</param>
		/// <param name="banner">Server's banner.</param>
		private
		void BuiltIn_OnBanner(object sender, string banner)
		{
			Console.WriteLine("----- Server Authentication Banner -----");
			Console.Write(banner);
			Console.WriteLine("----- End of Banner -----");
		}
		/// <summary>Called after server responds to a client-session-id request.</summary>
		/// <param name="sender">The sender client.</param>
		/// <param name="code">Server reply code.</param>
		private
		void BuiltIn_OnSessionIdReply(object sender, uint code)
		{
			switch (code)
			{
				case 0: Console.WriteLine("The server accepted our client-session-id request without disclosing further information."); break;
				case 1: Console.WriteLine("The server accepted our client-session-id request without taking further actions."); break;
				case 2: Console.WriteLine("The server disconnected one or more other connections logged into the same account with a matching client session ID."); break;
				case 3: Console.WriteLine("The server has begun disconnecting one or more other connections logged into the same account with a matching client session ID."); break;
				default: Console.WriteLine("The server responded to our client-session-id request with reply code {0}.", code); break;
			}
		}
		/// <summary>Called when client receives host key sync information from the server.</summary>
		/// <param name="sender">The sender client.</param>
		/// <param name="publicKey">Public host key.</param>
		/// <param name="keyVerified">Whether the host key has been verified.</param>
		/// <returns><c>true</c> to store the given host key, <c>false</c> not to</returns>
		[return: MarshalAs(UnmanagedType.U1)]
		private
		bool BuiltIn_OnHostKeySync(object sender, PublicKey publicKey, [MarshalAs(UnmanagedType.U1)] bool keyVerified)
		{
			return false;
		}
		/// <summary>Called when client receives log message regarding managed forwarding activity.</summary>
		/// <param name="sender">The sender client.</param>
		/// <param name="log">Managed forwarding log event</param>
		private
		void BuiltIn_OnForwardingLog(object sender, ForwardingLog log)
		{
		}
		/// <summary>Called when the connection is disconnected.</summary>
		/// <param name="sender">The sender client.</param>
		/// <param name="reason">Disconnect reason.</param>
		/// <param name="desc">Additional info.</param>
		private
		void BuiltIn_OnDisconnect(object sender, DisconnectReason reason, string desc)
		{
			Console.WriteLine("The connection has been disconnected for the following reason:");
			Console.WriteLine("{0}, {1}", reason, desc);
		}

	}

	/// <summary>Abstract class, base class for ReceiveHandler.</summary>
	public abstract class ReceiveHandlerBase : WaitImpl
	{
		private StartEventHandler m_onStart;
		private DoneEventHandler m_onDone;
		private MainBase m_mainObj;

			/// <summary>Raised when receiving has started.</summary>
			public event StartEventHandler OnStart
			{
				[MethodImpl(MethodImplOptions.Synchronized)]
				add { lock (this) m_onStart = (StartEventHandler)Delegate.Combine(m_onStart, value); }
				[MethodImpl(MethodImplOptions.Synchronized)]
				remove { lock (this) m_onStart = (StartEventHandler)Delegate.Remove(m_onStart, value); }
			}
			[global::System.Runtime.CompilerServices.SpecialName]
			protected void raise_OnStart(object sender)
			{
				var handler = m_onStart;
				if (handler != null) handler(sender);
			}

			/// <summary>Raised when receiving is done.</summary>
			public event DoneEventHandler OnDone
			{
				[MethodImpl(MethodImplOptions.Synchronized)]
				add { lock (this) m_onDone = (DoneEventHandler)Delegate.Combine(m_onDone, value); }
				[MethodImpl(MethodImplOptions.Synchronized)]
				remove { lock (this) m_onDone = (DoneEventHandler)Delegate.Remove(m_onDone, value); }
			}
			[global::System.Runtime.CompilerServices.SpecialName]
			protected void raise_OnDone(object sender)
			{
				var handler = m_onDone;
				if (handler != null) handler(sender);
			}

		internal static void S_TryLock(ReceiveHandler obj)
		{
			if (obj != null) obj.Start();
		}
		internal static void S_OnStart(ReceiveHandler obj, MainBase mainObj)
		{
			if (obj != null) obj.Base_Raise_OnStart(mainObj);
		}
		internal void Base_Raise_OnStart(MainBase mainObj)
		{
			m_mainObj = mainObj;
			try { raise_OnStart(this); }
			catch (Exception ex) { SshNet.Raise_OnExceptionInEvent(this, false, ex); }
		}
		public ReceiveHandlerBase()
		{
		}
		internal void Base_Raise_OnDone()
		{
			var mainObj = m_mainObj;
			m_mainObj = null;
			Done();
			try { raise_OnDone(this); }
			catch (Exception ex) { SshNet.Raise_OnExceptionInEvent(this, false, ex); }
			GC.KeepAlive(mainObj);
		}
	}
	
	/// <summary>
	/// Handle to receive data from the called process.
	///
	/// SYNOPSIS
	///
	/// STDOUT and STDERR will be output through the OnReceive callback function.
	/// </summary>
	public partial class ReceiveHandler : ReceiveHandlerBase, IDisposable
	{
		private ReceiveEventHandler m_onReceive;
		/// <summary>Data arrives on STDOUT or STDERR.</summary>
		public event ReceiveEventHandler OnReceive
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { lock (this) m_onReceive = (ReceiveEventHandler)Delegate.Combine(m_onReceive, value); }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { lock (this) m_onReceive = (ReceiveEventHandler)Delegate.Remove(m_onReceive, value); }
		}
		[global::System.Runtime.CompilerServices.SpecialName]
		protected void raise_OnReceive(object sender, [MarshalAs(UnmanagedType.U1)] bool stdErr, byte[] data, [MarshalAs(UnmanagedType.U1)] bool eof)
		{
			var handler = m_onReceive;
			if (handler != null) handler(sender, stdErr, data, eof);
		}

		private ReceiveErrorEventHandler m_onError;
			/// <summary>Data could not be received from STDOUT or STDERR.</summary>
			public event ReceiveErrorEventHandler OnError
			{
				[MethodImpl(MethodImplOptions.Synchronized)]
				add { lock (this) m_onError = (ReceiveErrorEventHandler)Delegate.Combine(m_onError, value); }
				[MethodImpl(MethodImplOptions.Synchronized)]
				remove { lock (this) m_onError = (ReceiveErrorEventHandler)Delegate.Remove(m_onError, value); }
			}
			[global::System.Runtime.CompilerServices.SpecialName]
			protected void raise_OnError(object sender)
			{
				var handler = m_onError;
				if (handler != null) handler(sender);
			}

		internal void Raise_OnReceive([MarshalAs(UnmanagedType.U1)] bool stdErr, byte[] data, [MarshalAs(UnmanagedType.U1)] bool eof)
		{
			try { raise_OnReceive(this, stdErr, data, eof); }
			catch (Exception ex) { SshNet.Raise_OnExceptionInEvent(this, false, ex); }
		}

		internal void Raise_OnError()
		{
			try { raise_OnError(this); }
			catch (Exception ex) { SshNet.Raise_OnExceptionInEvent(this, false, ex); }
		}

		#if !NO_UNSAFE
		private unsafe ReceiveHandlerCpp* m_flowSshCpp;
		#endif

		[HandleProcessCorruptedStateExceptions]
		protected virtual unsafe
		void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				this_DisposableDestructor();
			}
			else
			{
				this_Finalize_trampoline();
			}
		}
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		~ReceiveHandler()
		{
			Dispose(false);
		}
	}
	/// <summary>Exit status code of a remote process.</summary>
	public sealed class ExitStatus
	{
		public uint Code;
		#if !NO_UNSAFE
		internal unsafe ExitStatus(_FlowSshC_ExitStatus* x)
		{
			Code = *(uint*)x;
		}
		#endif
	}
	/// <summary>Exit signal details of a remote process.</summary>
	public sealed class ExitSignal
	{
		public string Name;
		public bool CoreDumped;
		public string ErrMsg;
		#if !NO_UNSAFE
		internal unsafe ExitSignal(FlowSshCpp.ClientSessionChannel.ExitSignal* x)
		{
			Name = Helper.WStrToNetStr((std.wstring*)x);
			CoreDumped = *((byte*)x + 24) != 0;
			ErrMsg = Helper.WStrToNetStr((std.wstring*)((byte*)x + 28));
		}
		#endif
	}
}
