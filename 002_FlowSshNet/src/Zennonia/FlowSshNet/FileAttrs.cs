/*
 * Copies a native file-attribute record into a managed object, converting its three times to
 * DateTime values and its owner and group to strings.
 */
using System;
namespace Zennonia.FlowSshNet
{
public sealed class FileAttrs
{
public AttrFlags ValidAttrFlags;
public FileType Type;
public UInt64 Size;
public UInt32 Uid;
public UInt32 Gid;
public UInt32 Permissions;
public DateTime AccessTime;
public DateTime CreateTime;
public DateTime ModifyTime;
public String Owner;
public String Group;
public UInt64 AllocSize;
public TextHint TextHint;
unsafe internal FileAttrs(FlowSshCpp.FileAttrs* x)
{
	UInt32 validAttrFlags=(UInt32)x->validAttrFlags;
	// Bit 0x100 of the flags says whether the *TimeExt fields are used. For flags 0x104,
	// (0x104&0x100)>>8 = 1, so the extension values are passed. For flags 0x004 the result is 0,
	// so 0 is passed in their place.
	UInt32 extendedTimeVal=(validAttrFlags&0x100)>>8;
	this.ValidAttrFlags=(AttrFlags)validAttrFlags;
	this.Type=(FileType)x->type;
	this.Size=(UInt64)x->size;
	this.Uid=(UInt32)x->uid;
	this.Gid=(UInt32)x->gid;
	this.Permissions=(UInt32)x->permissions;
	if(extendedTimeVal!=0)
	{
		this.AccessTime=Helper.UnixTimeToDateTime((UInt64)x->accessTime, (UInt32)x->accessTimeExt);
		this.CreateTime=Helper.UnixTimeToDateTime((UInt64)x->createTime, (UInt32)x->createTimeExt);
		this.ModifyTime=Helper.UnixTimeToDateTime((UInt64)x->modifyTime, (UInt32)x->modifyTimeExt);
	}
	else
	{
		this.AccessTime=Helper.UnixTimeToDateTime((UInt64)x->accessTime, 0u);
		this.CreateTime=Helper.UnixTimeToDateTime((UInt64)x->createTime, 0u);
		this.ModifyTime=Helper.UnixTimeToDateTime((UInt64)x->modifyTime, 0u);
	}
	this.Owner=Helper.WStrToNetStr(&x->owner);
	this.Group=Helper.WStrToNetStr(&x->group);
	this.AllocSize=(UInt64)x->allocSize;
	this.TextHint=(TextHint)x->textHint;
}
/// <summary>
/// Leaves every field at its default, such as null strings and zero numbers.
/// </summary>
public FileAttrs()
{
}
}//FileAttrs
}//Zennonia.FlowSshNet
