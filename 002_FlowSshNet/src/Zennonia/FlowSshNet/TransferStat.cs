/*
 * Copies a native transfer-statistics record into managed fields: bytes moved, elapsed
 * milliseconds, and the current and final file sizes.
 */
using System;
namespace Zennonia.FlowSshNet
{
public sealed class TransferStat
{
public UInt64 BytesTransferred;
public UInt64 TimeElapsedMs;
public UInt64 CurrentFileSize;
public UInt64 FinalFileSize;
public Boolean FinalFileSizeValid;
unsafe internal TransferStat(_FlowSshC_TransferStat* x)
{
	this.BytesTransferred=x->BytesTransferred;
	this.TimeElapsedMs=x->TimeElapsedMs;
	this.CurrentFileSize=x->CurrentFileSize;
	this.FinalFileSize=x->FinalFileSize;
	// Any nonzero native value maps to true.
	this.FinalFileSizeValid=x->FinalFileSizeValid!=0;
}
}//TransferStat
}//Zennonia.FlowSshNet
