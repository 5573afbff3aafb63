using System;
namespace Zennonia.FlowSshNet
{
/// <summary>
/// Receives the listing of a remote folder.
/// </summary>
public sealed class ListHandler: ListHandlerBase
{
internal readonly bool m_suppressSymlinkWarnings;
FileInfo[] m_fileInfos=new FileInfo[0];
ListErr m_error;
/// <param name="suppressSymlinkWarnings">false to have each symbolic link in a listing reported on the console</param>
public ListHandler(bool suppressSymlinkWarnings)
{
	m_suppressSymlinkWarnings=suppressSymlinkWarnings;
}
public FileInfo[] GetFileInfos()
{
	return m_fileInfos;
}
/// <summary>
/// The error of the last listing; its ErrMsg is empty when the listing succeeded.
/// </summary>
public ListErr GetError()
{
	return m_error;
}
internal void Raise_OnDone(FileInfo[] fileInfos, ListErr error)
{
	m_fileInfos=fileInfos;
	m_error=error;
	Base_Raise_OnDone();
}
}//ListHandler
}//Zennonia.FlowSshNet
