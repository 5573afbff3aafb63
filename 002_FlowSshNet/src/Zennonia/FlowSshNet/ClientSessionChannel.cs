/*
 * Exposes a session channel's exit-status, exit-signal and channel-close events, plus Receive and
 * Send overloads. The short overloads fill in defaults and forward to the full ones, which report
 * a not-open error to the given handler without moving any data. Each internal Raise_ method fires
 * one event and passes any exception a subscriber throws to SshNet.Raise_OnExceptionInEvent
 * instead of letting it escape.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
namespace Zennonia.FlowSshNet
{
public delegate void ExitStatusEventHandler(object sender, ExitStatus status);
public delegate void ExitSignalEventHandler(object sender, ExitSignal signal);
public delegate void ChannelCloseEventHandler(object sender);
public partial class ClientSessionChannel: MainBase, IDisposable
{
public event ExitStatusEventHandler OnExitStatus;
#pragma warning disable 169
protected void raise_OnExitStatus(object sender, ExitStatus status)
{
	// Copying the delegate to a local first means an unsubscribe on another thread, between the
	// null check and the call, cannot leave a null to invoke.
	var handler = OnExitStatus;
	if(handler!=null)
		handler(sender, status);
}
#pragma warning restore 169
public event ExitSignalEventHandler OnExitSignal;
#pragma warning disable 169
protected void raise_OnExitSignal(object sender, ExitSignal signal)
{
	var handler = OnExitSignal;
	if(handler!=null)
		handler(sender, signal);
}
#pragma warning restore 169
public event ChannelCloseEventHandler OnChannelClose;
#pragma warning disable 169
protected void raise_OnChannelClose(object sender)
{
	var handler = OnChannelClose;
	if(handler!=null)
		handler(sender);
}
#pragma warning restore 169
unsafe private ClientSessionChannelCpp* m_flowSshCpp;
ClientBase m_client;
public void Receive(ReceiveHandler receive)
{
	// Uses a default request size of 32768 bytes (32 KiB).
	this.Receive(32768u, receive);
}
public void Send(byte[] data, [MarshalAs(UnmanagedType.U1)]bool eof, ProgressHandler progress)
{
	int length = 0;
	// A null array is sent as zero bytes from offset 0 rather than failing here.
	if(data!=null)
		length = data.Length;
	this.Send(data, 0, length, eof, progress);
}
/// <summary>
/// Receives up to size bytes. Nothing in this library opens a session channel, so the handler
/// reports that the channel is not open.
/// </summary>
public void Receive(uint size, ReceiveHandler receive)
{
	// The order matters: the handler is started through S_TryLock, then given the error, then
	// marked done, so its OnError subscribers run before its OnDone subscribers.
	ReceiveHandlerBase.S_TryLock(receive);
	receive.Raise_OnError();
	receive.Base_Raise_OnDone();
}
/// <summary>
/// Sends length bytes of data from offset. Nothing in this library opens a session channel, so
/// the handler reports that the channel is not open.
/// </summary>
public void Send(byte[] data, int offset, int length, [MarshalAs(UnmanagedType.U1)]bool eof, ProgressHandler progress)
{
	// Start must come first, so the handler is already in progress when Finish completes it with
	// the ChannelNotOpen code and message.
	progress.Start();
	FlowSshC.Finish(progress, (uint)TransferOp.ChannelNotOpen, "The channel is not open.");
}
internal void Raise_OnExitStatus(ExitStatus status)
{
	try
	{
		raise_OnExitStatus(this, status);
	}
	catch(Exception ex)
	{
		SshNet.Raise_OnExceptionInEvent(this, false, ex);
	}
}
internal void Raise_OnExitSignal(ExitSignal signal)
{
	try
	{
		raise_OnExitSignal(this, signal);
	}
	catch(Exception ex)
	{
		SshNet.Raise_OnExceptionInEvent(this, false, ex);
	}
}
internal void Raise_OnChannelClose()
{
	try
	{
		raise_OnChannelClose(this);
	}
	catch(Exception ex)
	{
		SshNet.Raise_OnExceptionInEvent(this, false, ex);
	}
}
[HandleProcessCorruptedStateExceptions]
protected virtual void Dispose([MarshalAs(UnmanagedType.U1)]bool disposing)
{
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
}//ClientSessionChannel
}//Zennonia.FlowSshNet
