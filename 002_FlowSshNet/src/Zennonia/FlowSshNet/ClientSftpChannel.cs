using System;
namespace Zennonia.FlowSshNet
{
/// <summary>
/// An SFTP channel on a connected client. Each call starts a task that ends on its handler.
/// </summary>
public class ClientSftpChannel: MainBase
{
internal readonly ClientBase m_client;
internal bool m_open;
public ClientSftpChannel(ClientBase client)
{
	m_client=client;
}
public void Open(ProgressHandler progress)
{
	FlowSshC.SftpChannel_Open(this, progress);
}
public void Close(ProgressHandler progress)
{
	FlowSshC.SftpChannel_Close(this, progress);
}
public void List(string path, ListHandler list)
{
	FlowSshC.SftpChannel_List(this, path, list);
}
/// <summary>
/// TransferFlags.Move removes the local file once it is uploaded.
/// </summary>
public void Upload(string localFile, string remoteFile, TransferFlags transferFlags, TransferHandler transfer)
{
	FlowSshC.SftpChannel_Upload(this, localFile, remoteFile, transferFlags, transfer);
}
/// <summary>
/// TransferFlags.Move removes the remote file once it is downloaded.
/// </summary>
public void Download(string remoteFile, string localFile, TransferFlags transferFlags, TransferHandler transfer)
{
	FlowSshC.SftpChannel_Download(this, remoteFile, localFile, transferFlags, transfer);
}
}//ClientSftpChannel
}//Zennonia.FlowSshNet
