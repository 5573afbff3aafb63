/*
 * Pairs a directory entry's name with its attributes, both converted from a native record.
 */
using System;
namespace Zennonia.FlowSshNet
{
public sealed class FileInfo
{
public String Name;
public FileAttrs Attrs;
unsafe internal FileInfo(FlowSshCpp.FileInfo* x)
{
	this.Name=Helper.WStrToNetStr(&x->name);
	this.Attrs=new FileAttrs(&x->attrs);
}
}//FileInfo
}//Zennonia.FlowSshNet
