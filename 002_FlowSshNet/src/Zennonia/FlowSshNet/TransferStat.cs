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
	this.BytesTransferred=*(UInt64*)&x->BytesTransferred;
	this.TimeElapsedMs=*(UInt64*)&x->TimeElapsedMs;
	this.CurrentFileSize=*(UInt64*)&x->CurrentFileSize;
	this.FinalFileSize=*(UInt64*)&x->FinalFileSize;
	this.FinalFileSizeValid=*(Byte*)&x->FinalFileSizeValid!=0;
}
}//TransferStat
}//Zennonia.FlowSshNet
