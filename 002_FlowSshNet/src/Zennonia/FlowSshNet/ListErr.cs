/*
 * Holds a failed list operation's kind, numeric code and message, and formats them as one line.
 */
using System;
namespace Zennonia.FlowSshNet
{
public sealed class ListErr
{
public ListOp ListOp;
public UInt32 ErrCode;
public String ErrMsg;
public String Describe()
{
	string errCodeText=null;
	// Only operation values above 99 carry an SFTP code, so 100 appends it and 99 does not. A null
	// text formats as empty.
	if((Int32)this.ListOp>99)
		errCodeText=string.Format(", SFTP error code: {0}", (SftpErrCode)ErrCode);
	string errMsgText=null;
	if(ErrMsg.Length!=0)
		errMsgText=", message: "+ErrMsg;
	return string.Format("List error, type: {0}{1}{2}", this.ListOp, errCodeText, errMsgText);
}
unsafe internal ListErr(FlowSshCpp.ListErr* x)
{
	this.ListOp=(ListOp)x->listOp;
	this.ErrCode=(UInt32)x->errCode;
	this.ErrMsg=Helper.WStrToNetStr(&x->errMsg);
}
}//ListErr
}//Zennonia.FlowSshNet
