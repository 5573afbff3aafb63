using System;
using System.Threading;
namespace Zennonia.FlowSshNet
{
/// <summary>
/// Base class of the handlers. A handler serves one task at a time; WaitDone blocks until that
/// task is done, after which the handler can be given to another task.
/// </summary>
public abstract class WaitImpl
{
ManualResetEvent m_done=new ManualResetEvent(true);
bool m_running;
internal void Start()
{
	lock(m_done)
	{
		if(m_running)
			throw new InvalidOperationException("The handler is already in use by a task that is not done.");
		m_running=true;
		m_done.Reset();
	}
}
internal void Done()
{
	lock(m_done)
	{
		m_running=false;
		m_done.Set();
	}
}
/// <summary>
/// Waits until the task that uses this handler is done.
/// </summary>
public void WaitDone()
{
	m_done.WaitOne();
}
// Release members for the Dispose methods. A handler holds no native object in this build.
internal void this_DisposableDestructor()
{
}
internal void this_Finalize_trampoline()
{
}
internal void DisposeLogic()
{
}
internal void DisposeSafecriticalLogic()
{
}
internal void ReleaseManaged()
{
}
internal void ReleaseUnmanaged()
{
}
}//WaitImpl
}//Zennonia.FlowSshNet
