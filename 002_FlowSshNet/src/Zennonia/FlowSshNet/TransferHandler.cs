using System;
namespace Zennonia.FlowSshNet
{
/// <summary>
/// Follows one file transfer of a ClientSftpChannel.
/// </summary>
public class TransferHandler: TransferHandlerBase
{
public event TransferErrorEventHandler OnError;
#pragma warning disable 169
protected void raise_OnError(object sender, TransferErr error)
{
	var handler = OnError;
	if(handler!=null)
		handler(sender, error);
}
#pragma warning restore 169
bool m_success;
TransferErr m_error;
public bool Success
{
	get { return m_success; }
}
/// <summary>
/// The error of the last transfer; its ErrMsg is empty when the transfer succeeded.
/// </summary>
public TransferErr GetError()
{
	return m_error;
}
internal void Raise_OnDone(bool success, TransferErr error)
{
	m_success=success;
	m_error=error;
	if(!success)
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
	Base_Raise_OnDone();
}
}//TransferHandler
}//Zennonia.FlowSshNet
