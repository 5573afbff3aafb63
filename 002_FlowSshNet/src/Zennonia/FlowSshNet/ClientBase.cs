using System;
namespace Zennonia.FlowSshNet
{
/// <summary>
/// The connection settings of a client and the task that connects it.
/// </summary>
public partial class ClientBase
{
internal string m_appName="";
internal string m_userName="";
internal string m_password="";
internal string m_host="";
internal uint m_port=22;
// The connection, once Connect has succeeded.
internal Renci.SshNet.SftpClient m_connection;
public ClientBase()
{
}
/// <summary>
/// Names the program; kept with the settings, as the SSH library of this build sends a version string of its own.
/// </summary>
public void SetAppName(string appName)
{
	m_appName=appName;
}
public void SetUserName(string userName)
{
	m_userName=userName;
}
public void SetPassword(string password)
{
	m_password=password;
}
public void SetHost(string host)
{
	m_host=host;
}
public void SetPort(uint port)
{
	m_port=port;
}
/// <summary>
/// Connects and authenticates. OnHostKey decides whether the server's key is accepted; the task
/// ends on the handler with success or with the step that failed.
/// </summary>
public void Connect(ProgressHandler progress)
{
	FlowSshC.Client_Connect(this, progress);
}
internal void this_DisposableDestructor()
{
	if(m_connection!=null)
		m_connection.Dispose();
}
internal void this_Finalize_trampoline()
{
}
}//ClientBase
}//Zennonia.FlowSshNet
