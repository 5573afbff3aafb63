/*
 * Holds an SFTP error code and message copied from a native record and formats them as one line.
 */
using System;
namespace Zennonia.FlowSshNet
{
public sealed class SftpErr
{
public SftpErrCode ErrCode;
public String ErrMsg;
public String Describe()
{
	string errMsgText=null;
	// ErrMsg must be non-null here; an empty message adds nothing to the text.
	if(ErrMsg.Length!=0)
		errMsgText=", message: "+ErrMsg;
	return string.Format("SFTP error code {0}{1}", ErrCode, errMsgText);
}
unsafe internal SftpErr(FlowSshCpp.SftpErr* x)
{
	this.ErrCode=(SftpErrCode)x->errCode;
	this.ErrMsg=Helper.WStrToNetStr(&x->errMsg);
}
}//SftpErr
}//Zennonia.FlowSshNet
