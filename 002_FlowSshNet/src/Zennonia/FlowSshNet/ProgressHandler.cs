using FlowSshCpp;
using System;
using std;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace Zennonia.FlowSshNet
{
	/// <summary>
	///  You don't need to allocate this object yourself. To check the progress of connecting to the server,
	///  subscribe an event handler to the OnProgress, OnSuccess, and OnError event of this object.
	/// </summary>

	public partial class ProgressHandler : ProgressHandlerBase, IDisposable
	{
		private ProgressEventHandler m_onProgress;

		private SuccessEventHandler m_onSuccess;

		private ProgressErrorEventHandler m_onError;


		public event ProgressEventHandler OnProgress
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				m_onProgress = (ProgressEventHandler) Delegate.Combine(m_onProgress, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				m_onProgress = (ProgressEventHandler) Delegate.Remove(m_onProgress, value);
			}
		}

		[SpecialName]
		protected void raise_OnProgress(object sender, uint taskSpecificStep)
		{
			ProgressEventHandler handler = m_onProgress;
			if (handler != null) handler(sender, taskSpecificStep);
		}

		public event SuccessEventHandler OnSuccess
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				m_onSuccess = (SuccessEventHandler) Delegate.Combine(m_onSuccess, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				m_onSuccess = (SuccessEventHandler) Delegate.Remove(m_onSuccess, value);
			}
		}

		[SpecialName]
		protected void raise_OnSuccess(object sender)
		{
			SuccessEventHandler handler = m_onSuccess;
			if (handler != null) handler(sender);
		}

		public event ProgressErrorEventHandler OnError
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				m_onError = (ProgressErrorEventHandler) Delegate.Combine(m_onError, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				m_onError = (ProgressErrorEventHandler) Delegate.Remove(m_onError, value);
			}
		}

		[SpecialName]
		protected void raise_OnError(object sender, uint taskSpecificStep, string auxInfo)
		{
			ProgressErrorEventHandler handler = m_onError;
			if (handler != null) handler(sender, taskSpecificStep, auxInfo);
		}


		internal void Raise_OnProgress(uint taskSpecificStep)
		{
			try
			{
#pragma warning disable
				raise_OnProgress(this, taskSpecificStep);
#pragma warning restore
			}
			catch (Exception ex)
			{
				SshNet.Raise_OnExceptionInEvent(this, false, ex);
			}
		}

		internal void Raise_OnSuccess()
		{
			try
			{
#pragma warning disable
				raise_OnSuccess(this);
#pragma warning restore
			}
			catch (Exception ex)
			{
				SshNet.Raise_OnExceptionInEvent(this, false, ex);
			}
		}

		internal void Raise_OnError(uint taskSpecificStep, string auxInfo)
		{
			try
			{
#pragma warning disable
				raise_OnError(this, taskSpecificStep, auxInfo);
#pragma warning restore
			}
			catch (Exception ex)
			{
				SshNet.Raise_OnExceptionInEvent(this, false, ex);
			}
		}

		#region DescribeError



		/// <summary>
		/// Helper method to describe an OnError event that was raised in a connect step.
		/// </summary>
		/// <param name="step">TaskSpecificStep from the event</param>
		/// <param name="auxInfo">AuxInfo from the event</param>
		/// <returns>Human-readable description of the error</returns>
		public static string DescribeConnectError(uint step, string auxInfo)
		{
			if (auxInfo.Length < 1)
				auxInfo = "(no additional info)";

			switch (step)
			{
				case 300:
					return string.Format("SSH version string failed: {0}", auxInfo);
				case 100:
					return string.Format("Connecting to proxy server failed: {0}", auxInfo);
				case 200:
					return string.Format("Connecting to SSH server failed: {0}", auxInfo);
				case 400:
					return string.Format("SSH key exchange failed: {0}", auxInfo);
				case 500:
					return string.Format("SSH authentication failed: {0}", auxInfo);
				default:
					return string.Format("Connecting failed at unknown step: {0}", auxInfo);
			}
		}

		/// <summary>
		/// Helper method to describe an OnError event that was raised in a SFTP channel open step.
		/// </summary>
		/// <param name="step">TaskSpecificStep from the event</param>
		/// <param name="auxInfo">AuxInfo from the event</param>
		/// <returns>Human-readable description of the error</returns>
		public static string DescribeSftpChannelOpenError(uint step, string auxInfo)
		{
			if (auxInfo.Length < 1)
				auxInfo = "(no additional info)";

			switch (step)
			{
				case 100:
					return string.Format("Opening SFTP channel failed: {0}", auxInfo);
				case 200:
					return string.Format("Requesting SFTP subsystem failed: {0}", auxInfo);
				case 300:
					return string.Format("Initializing SFTP protocol failed: {0}", auxInfo);
				default:
					return string.Format("Opening SFTP channel failed at unknown step: {0}", auxInfo);
			}
		}

		#endregion

		[HandleProcessCorruptedStateExceptions]
		protected virtual unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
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

		private unsafe ProgressHandlerCpp* m_flowSshCpp = null;
	}
}
