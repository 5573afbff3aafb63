using System;
namespace Zennonia.FlowSshNet
{
/// <summary>
/// Keeps how the task of a ProgressHandler ended, for reading once WaitDone returns.
/// </summary>
public abstract class ProgressHandlerBase: WaitImpl
{
bool m_success;
uint m_taskSpecificStep;
string m_auxInfo="";
public bool Success
{
	get { return m_success; }
}
/// <summary>
/// The step at which the task failed; see ProgressHandler.DescribeConnectError.
/// </summary>
public uint GetTaskSpecificStep()
{
	return m_taskSpecificStep;
}
public string GetAuxInfo()
{
	return m_auxInfo;
}
internal void Base_Raise_OnDone(bool success, uint taskSpecificStep, string auxInfo)
{
	m_success=success;
	m_taskSpecificStep=taskSpecificStep;
	m_auxInfo=auxInfo;
	base.Done();
}
}//ProgressHandlerBase
}//Zennonia.FlowSshNet
