/*
 * Reports the outcome of an SFTP operation that ends in plain success or an SftpErr, through
 * OnSuccess and OnError, on top of its base's start and done events. Exceptions thrown by
 * subscribers are passed to SshNet.Raise_OnExceptionInEvent.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
namespace Zennonia.FlowSshNet
{
public partial class SftpHandler: SftpHandlerBase, IDisposable
{
public event SuccessEventHandler OnSuccess;
#pragma warning disable 169
protected void raise_OnSuccess(object sender)
{
	// Copied to a local so a concurrent unsubscribe cannot null the delegate between the check and
	// the call.
	var handler = OnSuccess;
	if(handler!=null)
		handler(sender);
}
#pragma warning restore 169
public event SftpErrorEventHandler OnError;
#pragma warning disable 169
protected void raise_OnError(object sender, SftpErr error)
{
	var handler = OnError;
	if(handler!=null)
		handler(sender, error);
}
#pragma warning restore 169
unsafe private SftpHandlerCpp* m_flowSshCpp;
internal void Raise_OnSuccess()
{
	try
	{
		raise_OnSuccess(this);
	}
	catch(Exception ex)
	{
		SshNet.Raise_OnExceptionInEvent(this, false, ex);
	}
}
internal void Raise_OnError(SftpErr error)
{
	try
	{
		raise_OnError(this, error);
	}
	catch(Exception ex)
	{
		SshNet.Raise_OnExceptionInEvent(this, false, ex);
	}
}
[HandleProcessCorruptedStateExceptions]
protected virtual void Dispose([MarshalAs(UnmanagedType.U1)]bool disposing)
{
	// The explicit-dispose path runs DisposeLogic; the non-disposing path runs
	// DisposeSafecriticalLogic instead.
	if(disposing)
		DisposeLogic();
	else
	{
		DisposeSafecriticalLogic();
	}
}
public void Dispose()
{
	Dispose(true);
	GC.SuppressFinalize(this);
}
}//SftpHandler
}//Zennonia.FlowSshNet
