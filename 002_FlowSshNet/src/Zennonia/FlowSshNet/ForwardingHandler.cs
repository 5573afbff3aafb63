/*
 * Handler classes for port-forwarding tasks. ForwardingHandlerBase adds start and done events on
 * top of WaitImpl's one-task-at-a-time flag, ForwardingHandler adds success and error events, and
 * ForwardingLog turns a native log record into an event code and text. Base_Raise_OnStart records
 * the object the task runs on. Base_Raise_OnDone drops that object, frees the handler for another
 * task and then raises OnDone. Every raise catches subscriber exceptions and passes them on to
 * SshNet.OnExceptionInEvent as non-fatal.
 */
using FlowSshCpp;
using System;
using std;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace Zennonia.FlowSshNet
{
	#region ForwardingHandlerBase

	/// <summary>
	/// Intermediate base class for handlers.
	/// </summary>

	public abstract class ForwardingHandlerBase : WaitImpl
	{
		private StartEventHandler m_onStart;
		private DoneEventHandler m_onDone;




		/// <summary>
		/// Add and remove are Synchronized, so they lock on this handler and two threads
		/// subscribing at once cannot lose a delegate; every event in this file works the same way.
		/// </summary>
		public event StartEventHandler OnStart
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				m_onStart = (StartEventHandler) Delegate.Combine(m_onStart, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				m_onStart = (StartEventHandler) Delegate.Remove(m_onStart, value);
			}
		}

		[SpecialName]
		protected void raise_OnStart(object sender)
		{
			// The delegate is copied first, so a subscriber removed on another thread between the
			// check and the call cannot cause a NullReferenceException.
			StartEventHandler handler = m_onStart;
			if (handler != null) handler(sender);
		}

		public event DoneEventHandler OnDone
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				m_onDone = (DoneEventHandler) Delegate.Combine(m_onDone, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				m_onDone = (DoneEventHandler) Delegate.Remove(m_onDone, value);
			}
		}

		[SpecialName]
		protected void raise_OnDone(object sender)
		{
			DoneEventHandler handler = m_onDone;
			if (handler != null) handler(sender);
		}

		/// <summary>
		/// A null handler is skipped here, unlike TransferHandlerBase.S_TryLock, which throws; a
		/// handler whose previous task is not done makes Start throw InvalidOperationException.
		/// </summary>
		internal static void S_TryLock(ForwardingHandler obj)
		{
			if (obj != null)
				obj.Start();
		}

		internal static void S_OnStart(ForwardingHandler obj, MainBase mainObj)
		{
			if (obj != null)
				obj.Base_Raise_OnStart(mainObj);
		}

		internal void Base_Raise_OnStart(MainBase mainObj)
		{
			m_mainObj = mainObj;
			try
			{
				#pragma warning disable 253
				raise_OnStart(this);
				#pragma warning restore 253
			}
			catch (Exception ex)
			{
				SshNet.Raise_OnExceptionInEvent(this, false, ex);
			}
		}

		internal void Base_Raise_OnDone()
		{
			// The reference is cleared before Done, so the handler holds no main object once
			// WaitDone returns; Done runs before OnDone, so a waiting thread may resume while
			// OnDone subscribers are still running.
			MainBase mainObj = m_mainObj;
			m_mainObj = null;
			// prevent access to main object which is now zombie
			this.Done();
			try
			{
				#pragma warning disable 253
				raise_OnDone(this);
				#pragma warning restore 253
			}
			catch (Exception ex)
			{
				SshNet.Raise_OnExceptionInEvent(this, false, ex);
			}

			// prevent early GC of main object
			GC.KeepAlive(mainObj);
		}

		private MainBase m_mainObj = null;
	}
	#endregion
	/// <summary>
	///  You don't need to allocate this object yourself. To request that a port forwarding is set up on an SshNet, subscribe to the events of this object.
	/// </summary>

	public partial class ForwardingHandler : ForwardingHandlerBase, IDisposable
	{
		private ForwardingSuccessEventHandler m_onSuccess;

		private ForwardingErrorEventHandler m_onError;


		public event ForwardingSuccessEventHandler OnSuccess
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				m_onSuccess = (ForwardingSuccessEventHandler) Delegate.Combine(m_onSuccess, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				m_onSuccess = (ForwardingSuccessEventHandler) Delegate.Remove(m_onSuccess, value);
			}
		}

		[SpecialName]
		protected void raise_OnSuccess(object sender, uint listPort)
		{
			ForwardingSuccessEventHandler handler = m_onSuccess;
			if (handler != null) handler(sender, listPort);
		}

		public event ForwardingErrorEventHandler OnError
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				m_onError = (ForwardingErrorEventHandler) Delegate.Combine(m_onError, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				m_onError = (ForwardingErrorEventHandler) Delegate.Remove(m_onError, value);
			}
		}

		[SpecialName]
		protected void raise_OnError(object sender, ForwardingErr error)
		{
			ForwardingErrorEventHandler handler = m_onError;
			if (handler != null) handler(sender, error);
		}



		/// <summary>
		/// A subscriber's exception is caught here and reported with fatal false, so it never
		/// reaches whoever raised the success.
		/// </summary>
		internal void Raise_OnSuccess(uint listPort)
		{
			try
			{
				#pragma warning disable
				raise_OnSuccess(this, listPort);
				#pragma warning restore
			}
			catch (Exception ex)
			{
				SshNet.Raise_OnExceptionInEvent(this, false, ex);
			}
		}

		internal void Raise_OnError(ForwardingErr error)
		{
			try
			{
				#pragma warning disable
				raise_OnError(this, error);
				#pragma warning restore
			}
			catch (Exception ex)
			{
				SshNet.Raise_OnExceptionInEvent(this, false, ex);
			}
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			// Dispose() passes true, which calls ReleaseManaged, and then suppresses finalization.
			if (disposing)
				ReleaseManaged();
			else
				ReleaseUnmanaged();
		}

		/// <summary>
		/// Releases resources associated with this object.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		#pragma warning disable
		private unsafe ForwardingHandlerCpp* m_flowSshCpp = null;
		#pragma warning restore

	}

	/// <summary>
	/// Describes an event logged for a port forwarding.
	/// </summary>

	public class ForwardingLog
	{
		/// <summary>
		/// Codes are grouped by range: 1-4 for client-to-server, 11-15 for server-to-client, 31-33
		/// for server-side setup and 51-56 for the proxy. EventCode holds them as a plain uint, so
		/// cast before comparing.
		/// </summary>
		public enum Event : uint
		{
			C2SOpenSent = 1,
			C2SOpenFailed = 2,
			C2SOpened = 3,
			C2SClosed = 4,
			S2COpenIgnored = 11,
			S2COpenReceived = 12,
			S2COpenFailed = 13,
			S2COpened = 14,
			S2CClosed = 15,
			ServerSideC2SAdded = 31,
			ServerSideC2SAddFailed = 32,
			ServerSideC2SCanceled = 33,
			ProxyAccepted = 51,
			ProxyDecodeFailed = 52,
			ProxyConnectStarted = 53,
			ProxyBindFailed = 54,
			ProxyBindStarted = 55,
			ProxyBindAborted = 56,
		}

		public uint EventCode;
		public string Desc;

		internal unsafe ForwardingLog(FlowSshCpp.ForwardingLog* x)
		{
			// The event code is read as the third 32-bit int (byte offset 8) and the description
			// as a std.wstring at byte offset 12; both offsets must match the native record
			// layout.
			EventCode = (uint) *((int*) x + 2);
			Desc = Helper.WStrToNetStr((std.wstring*) ((byte*) x + 12));
		}
	}
}
