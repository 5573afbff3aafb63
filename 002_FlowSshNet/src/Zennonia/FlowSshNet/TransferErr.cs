/*
 * Holds a failed transfer's operation kind, error code and message, and formats them with a code
 * label chosen by the operation's numeric range.
 */
using System;
namespace Zennonia.FlowSshNet
{
public sealed class TransferErr
{
public TransferOp TransferOp;
public UInt32 ErrCode;
public String ErrMsg;
public String Describe()
{
	string errCodeText=null;
	UInt32 op=(UInt32)this.TransferOp;
	// The ranges are: 0–99 no code, 100–199 SFTP code, 200–299 Windows code, 300–399 resume code.
	// For example, op 250 with code 5 gives ", Windows error code: 5". Above 399 errCodeText stays
	// null and formats as empty.
	if(op<=99)
		errCodeText="";
	else if(op<=199)
		errCodeText=string.Format(", SFTP error code: {0}", (SftpErrCode)ErrCode);
	else if(op<=299)
		errCodeText=string.Format(", Windows error code: {0}", ErrCode);
	else if(op<=399)
		errCodeText=string.Format(", resume error code: {0}", (ResumeErrCode)ErrCode);
	string errMsgText=null;
	if(ErrMsg.Length!=0)
		errMsgText=", message: "+ErrMsg;
	return string.Format("Transfer error, type: {0}{1}{2}", this.TransferOp, errCodeText, errMsgText);
}
unsafe internal TransferErr(FlowSshCpp.TransferErr* x)
{
	this.TransferOp=(TransferOp)x->transferOp;
	this.ErrCode=(UInt32)x->errCode;
	this.ErrMsg=Helper.WStrToNetStr(&x->errMsg);
}
}//TransferErr
}//Zennonia.FlowSshNet
