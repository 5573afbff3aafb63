/*
 * Base for SFTP handlers: it raises OnStart and OnDone and keeps the main object given at start
 * referenced until done.
 */
using System;
namespace Zennonia.FlowSshNet
{
public abstract class SftpHandlerBase: WaitImpl
{
public event StartEventHandler OnStart;
#pragma warning disable 169
protected void raise_OnStart(object sender)
{
	var handler = OnStart;
	if(handler!=null)
		handler(sender);
}
#pragma warning restore 169
public event DoneEventHandler OnDone;
#pragma warning disable 169
protected void raise_OnDone(object sender)
{
	var handler = OnDone;
	if(handler!=null)
		handler(sender);
}
#pragma warning restore 169
// Helper methods.
internal static void S_TryLock(SftpHandler obj)
{
	// A null handler is skipped rather than rejected, unlike the list, real-path and stat
	// variants.
	if(obj!=null)
		obj.Start();	// Throws
}
internal static void S_OnStart(SftpHandler obj, MainBase mainObj)
{
	if(obj!=null)
		obj.Base_Raise_OnStart(mainObj);
}
// For use from the base class or the event conductors.
MainBase m_mainObj;
internal void Base_Raise_OnStart(MainBase mainObj)
{
	// Held until Base_Raise_OnDone so the main object stays reachable during the operation.
	m_mainObj=mainObj;
	try
	{
		raise_OnStart(this);
	}
	catch(Exception ex)
	{
		SshNet.Raise_OnExceptionInEvent(this, false, ex);
	}
}
public SftpHandlerBase()
{
}
internal void Base_Raise_OnDone()
{
	MainBase mainObj=m_mainObj;
	m_mainObj=null;
	base.Done();
	try
	{
		raise_OnDone(this);
	}
	catch(Exception ex)
	{
		SshNet.Raise_OnExceptionInEvent(this, false, ex);
	}
	// Keeps the main object reachable until the OnDone subscribers have run, even though the field
	// was cleared earlier.
	GC.KeepAlive(mainObj);
}
}//SftpHandlerBase
}//Zennonia.FlowSshNet
