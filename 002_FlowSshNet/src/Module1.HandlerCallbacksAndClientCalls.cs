/*
 * Bridges native SSH client structures and managed .NET objects by reading and writing raw memory
 * at fixed byte offsets, with every stored pointer and handle held as a 4-byte value. Many methods
 * recover a GCHandle stored in the first 4 bytes of a native block and get, replace or free its
 * managed target, with brw creating the handle and brv releasing it. Others handle
 * critical-section locking, byte buffers built over BSTRs, wide-string buffer access, decimal
 * digit formatting and reference release. The rest are thin pass-throughs that read the native
 * client, key or keypair handle at offset 8 and forward arguments to the matching native C
 * function. State is shared only through the native memory behind the pointers, so callers must
 * keep that memory alive for as long as any wrapper reads it.
 */
using System;
using System.Runtime.InteropServices;

using FlowSshCpp;

partial class Module1
{

    /// <summary>
    /// Runs cdo on the block viewed as its native list-handler base, then copies the managed
    /// handler from the GCHandle at offset 96 into the GCHandle at offset 92, so both handles end
    /// up targeting the same object.
    /// </summary>
    internal static unsafe void bqk(global::Zennonia.FlowSshNet.ListHandlerCpp* @this)
    {
        cdo((global::FlowSshCpp.ListHandler*)@this);
        // The 4-byte value is widened to IntPtr and converted back to a GCHandle, so the slot must
        // hold a live handle value.
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)new IntPtr(*(int*)((byte*)@this + 96));
        global::Zennonia.FlowSshNet.ListHandler liH = (global::Zennonia.FlowSshNet.ListHandler)handle.Target;
        System.Runtime.InteropServices.GCHandle target = (System.Runtime.InteropServices.GCHandle)new IntPtr(*(int*)((byte*)@this + 92));
        // Setting Target on this local struct copy still updates the shared handle, because a
        // GCHandle value only identifies an entry in the runtime's handle table.
        target.Target = liH;
    }

    /// <summary>
    /// Same pattern as bqk with the transfer-handler layout: cdv runs first, then the handler held
    /// by the GCHandle at offset 124 is stored into the GCHandle at offset 120.
    /// </summary>
    internal static unsafe void bqo(global::Zennonia.FlowSshNet.TransferHandlerCpp* @this)
    {
        cdv((global::FlowSshCpp.TransferHandler*)@this);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)new IntPtr(*(int*)((byte*)@this + 124));
        global::Zennonia.FlowSshNet.TransferHandler traH = (global::Zennonia.FlowSshNet.TransferHandler)handle.Target;
        System.Runtime.InteropServices.GCHandle target = (System.Runtime.InteropServices.GCHandle)new IntPtr(*(int*)((byte*)@this + 120));
        target.Target = traH;
    }

    /// <summary>
    /// Reads the GCHandle from the first 4 bytes of param and casts its target; the cast throws if
    /// the handle targets an object of another type.
    /// </summary>
    internal static unsafe global::Zennonia.FlowSshNet.ClientSftpChannel bqu(global::Zennonia.FlowSshNet.kj* param)
    {
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)new IntPtr(*(int*)param);
        return (global::Zennonia.FlowSshNet.ClientSftpChannel)handle.Target;
    }

    internal static unsafe global::Zennonia.FlowSshNet.TransferHandler bqv(global::Zennonia.FlowSshNet.kk* param)
    {
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)new IntPtr(*(int*)param);
        return (global::Zennonia.FlowSshNet.TransferHandler)handle.Target;
    }

    /// <summary>
    /// Replaces the target of the GCHandle stored at param without allocating a new handle, and
    /// returns param so calls can be chained.
    /// </summary>
    internal static unsafe global::Zennonia.FlowSshNet.kl* bqw(global::Zennonia.FlowSshNet.kl* param, global::Zennonia.FlowSshNet.TransferHandler value)
    {
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)new IntPtr(*(int*)param);
        handle.Target = value;
        return param;
    }

    /// <summary>
    /// Read counterpart of bqw over the same kind of slot, so a value set there with bqw comes back
    /// here.
    /// </summary>
    internal static unsafe global::Zennonia.FlowSshNet.TransferHandler bqx(global::Zennonia.FlowSshNet.kl* param)
    {
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)new IntPtr(*(int*)param);
        return (global::Zennonia.FlowSshNet.TransferHandler)handle.Target;
    }

    internal static unsafe global::Zennonia.FlowSshNet.ListHandler bqy(global::Zennonia.FlowSshNet.km* param)
    {
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)new IntPtr(*(int*)param);
        return (global::Zennonia.FlowSshNet.ListHandler)handle.Target;
    }

    /// <summary>
    /// Same replace-target pattern as bqw for a ListHandler; the handle must already have been
    /// allocated, since only its target changes.
    /// </summary>
    internal static unsafe global::Zennonia.FlowSshNet.kn* bqz(global::Zennonia.FlowSshNet.kn* param, global::Zennonia.FlowSshNet.ListHandler value)
    {
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)new IntPtr(*(int*)param);
        handle.Target = value;
        return param;
    }

    /// <summary>
    /// Read counterpart of bqz over the same kind of slot.
    /// </summary>
    internal static unsafe global::Zennonia.FlowSshNet.ListHandler bra(global::Zennonia.FlowSshNet.kn* param)
    {
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)new IntPtr(*(int*)param);
        return (global::Zennonia.FlowSshNet.ListHandler)handle.Target;
    }

    internal static unsafe global::Zennonia.FlowSshNet.SftpHandler brb(global::Zennonia.FlowSshNet.ko* param)
    {
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)new IntPtr(*(int*)param);
        return (global::Zennonia.FlowSshNet.SftpHandler)handle.Target;
    }

    /// <summary>
    /// Replaces the SftpHandler target of an existing handle and returns param.
    /// </summary>
    internal static unsafe global::Zennonia.FlowSshNet.kp* brc(global::Zennonia.FlowSshNet.kp* param, global::Zennonia.FlowSshNet.SftpHandler value)
    {
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)new IntPtr(*(int*)param);
        handle.Target = value;
        return param;
    }

    internal static unsafe global::Zennonia.FlowSshNet.SftpHandler brd(global::Zennonia.FlowSshNet.kp* param)
    {
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)new IntPtr(*(int*)param);
        return (global::Zennonia.FlowSshNet.SftpHandler)handle.Target;
    }

    /// <summary>
    /// Reads a StatHandler through the GCHandle in the first 4 bytes of param.
    /// </summary>
    internal static unsafe global::Zennonia.FlowSshNet.StatHandler bre(global::Zennonia.FlowSshNet.kq* param)
    {
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)new IntPtr(*(int*)param);
        return (global::Zennonia.FlowSshNet.StatHandler)handle.Target;
    }

    /// <summary>
    /// Replaces the StatHandler target of an existing handle; the handle value in the slot is left
    /// untouched.
    /// </summary>
    internal static unsafe global::Zennonia.FlowSshNet.kr* brf(global::Zennonia.FlowSshNet.kr* param, global::Zennonia.FlowSshNet.StatHandler value)
    {
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)new IntPtr(*(int*)param);
        handle.Target = value;
        return param;
    }

    internal static unsafe global::Zennonia.FlowSshNet.StatHandler brg(global::Zennonia.FlowSshNet.kr* param)
    {
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)new IntPtr(*(int*)param);
        return (global::Zennonia.FlowSshNet.StatHandler)handle.Target;
    }

    /// <summary>
    /// Reads a RealPathHandler through the GCHandle in the first 4 bytes of param.
    /// </summary>
    internal static unsafe global::Zennonia.FlowSshNet.RealPathHandler brh(global::Zennonia.FlowSshNet.ks* param)
    {
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)new IntPtr(*(int*)param);
        return (global::Zennonia.FlowSshNet.RealPathHandler)handle.Target;
    }

    /// <summary>
    /// Replaces the RealPathHandler target of an existing handle and returns param for chaining.
    /// </summary>
    internal static unsafe global::Zennonia.FlowSshNet.kt* bri(global::Zennonia.FlowSshNet.kt* param, global::Zennonia.FlowSshNet.RealPathHandler value)
    {
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)new IntPtr(*(int*)param);
        handle.Target = value;
        return param;
    }

    internal static unsafe global::Zennonia.FlowSshNet.RealPathHandler brj(global::Zennonia.FlowSshNet.kt* param)
    {
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)new IntPtr(*(int*)param);
        return (global::Zennonia.FlowSshNet.RealPathHandler)handle.Target;
    }

    /// <summary>
    /// Reads a ClientSessionChannel through the GCHandle in the first 4 bytes of param.
    /// </summary>
    internal static unsafe global::Zennonia.FlowSshNet.ClientSessionChannel brk(global::Zennonia.FlowSshNet.ku* param)
    {
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)new IntPtr(*(int*)param);
        return (global::Zennonia.FlowSshNet.ClientSessionChannel)handle.Target;
    }

    internal static unsafe global::Zennonia.FlowSshNet.ReceiveHandler brl(global::Zennonia.FlowSshNet.kv* param)
    {
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)new IntPtr(*(int*)param);
        return (global::Zennonia.FlowSshNet.ReceiveHandler)handle.Target;
    }

    /// <summary>
    /// Replaces the ReceiveHandler target of the existing handle at param; brn reads it back.
    /// </summary>
    internal static unsafe global::Zennonia.FlowSshNet.kw* brm(global::Zennonia.FlowSshNet.kw* param, global::Zennonia.FlowSshNet.ReceiveHandler value)
    {
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)new IntPtr(*(int*)param);
        handle.Target = value;
        return param;
    }

    internal static unsafe global::Zennonia.FlowSshNet.ReceiveHandler brn(global::Zennonia.FlowSshNet.kw* param)
    {
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)new IntPtr(*(int*)param);
        return (global::Zennonia.FlowSshNet.ReceiveHandler)handle.Target;
    }

    /// <summary>
    /// Reads the ClientBase whose handle brw stored, so it can only succeed between brw and brv.
    /// </summary>
    internal static unsafe global::Zennonia.FlowSshNet.ClientBase bro(global::Zennonia.FlowSshNet.kx* param)
    {
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)new IntPtr(*(int*)param);
        return (global::Zennonia.FlowSshNet.ClientBase)handle.Target;
    }

    internal static unsafe global::Zennonia.FlowSshNet.ForwardingHandler brp(global::Zennonia.FlowSshNet.ky* param)
    {
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)new IntPtr(*(int*)param);
        return (global::Zennonia.FlowSshNet.ForwardingHandler)handle.Target;
    }

    /// <summary>
    /// Replaces the ForwardingHandler target of the existing handle at param; brr reads it back.
    /// </summary>
    internal static unsafe global::Zennonia.FlowSshNet.kz* brq(global::Zennonia.FlowSshNet.kz* param, global::Zennonia.FlowSshNet.ForwardingHandler value)
    {
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)new IntPtr(*(int*)param);
        handle.Target = value;
        return param;
    }

    internal static unsafe global::Zennonia.FlowSshNet.ForwardingHandler brr(global::Zennonia.FlowSshNet.kz* param)
    {
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)new IntPtr(*(int*)param);
        return (global::Zennonia.FlowSshNet.ForwardingHandler)handle.Target;
    }

    internal static unsafe global::Zennonia.FlowSshNet.ProgressHandler brs(global::Zennonia.FlowSshNet.la* param)
    {
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)new IntPtr(*(int*)param);
        return (global::Zennonia.FlowSshNet.ProgressHandler)handle.Target;
    }

    /// <summary>
    /// Replaces the ProgressHandler target of the existing handle at param; bru reads it back.
    /// </summary>
    internal static unsafe global::Zennonia.FlowSshNet.lb* brt(global::Zennonia.FlowSshNet.lb* param, global::Zennonia.FlowSshNet.ProgressHandler value)
    {
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)new IntPtr(*(int*)param);
        handle.Target = value;
        return param;
    }

    internal static unsafe global::Zennonia.FlowSshNet.ProgressHandler bru(global::Zennonia.FlowSshNet.lb* param)
    {
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)new IntPtr(*(int*)param);
        return (global::Zennonia.FlowSshNet.ProgressHandler)handle.Target;
    }

    /// <summary>
    /// Releases the handle allocated by brw; zeroing the slot afterwards keeps a later read from
    /// converting a freed handle value back into a GCHandle.
    /// </summary>
    [global::System.Security.SecurityCritical]
    [global::System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void brv(lc* param)
    {
        // Get the GCHandle from the native object
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)new IntPtr(*(int*)param);

        // Tell the GC we no longer need this object
        handle.Free();

        // Set the intptr to 0
        *(int*)param = 0;
    }

    /// <summary>
    /// Allocates a normal GCHandle, which keeps value reachable for the garbage collector until brv
    /// frees it, and stores it as a 4-byte value in param.
    /// </summary>
    internal static unsafe lc* brw(lc* param, global::Zennonia.FlowSshNet.ClientBase value)
    {
        global::System.IntPtr intPtr = (global::System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(value);
        *(int*)param = intPtr.ToInt32();
        return param;
    }

    /// <summary>
    /// Indexes an array of 168-byte FileInfo records whose base address is the first field; for
    /// example, _Pos 2 gives base + 336. No bounds check is made.
    /// </summary>
    internal static unsafe global::FlowSshCpp.FileInfo* brx(std.cn* @this, uint _Pos)
    {
        return (global::FlowSshCpp.FileInfo*)((int)(_Pos * 168u) + *(int*)@this);
    }

    /// <summary>
    /// Counts 168-byte records as (second field - first field) / 168; for example, a span of 504
    /// bytes gives 3.
    /// </summary>
    internal static unsafe uint bry(std.cn* @this)
    {
        return (uint)((*(int*)((byte*)@this + 4) - *(int*)@this) / 168);
    }

    /// <summary>
    /// Returns the address of the pointer field at offset 4, not the pointer stored there.
    /// </summary>
    internal static unsafe global::FlowSshCpp.FileInfo** cum(std.eq* @this)
    {
        return (global::FlowSshCpp.FileInfo**)((byte*)@this + 4);
    }

    /// <summary>
    /// Returns the address of the pointer field at offset 0, which is the block's own address.
    /// </summary>
    internal static unsafe global::FlowSshCpp.FileInfo** cun(std.eq* @this)
    {
        return (global::FlowSshCpp.FileInfo**)@this;
    }

    internal static unsafe std.fd* cuu(std.eq* @this)
    {
        return (std.fd*)@this;
    }

    internal static unsafe std.fd* cuw(std.fc* @this)
    {
        return (std.fd*)@this;
    }

    /// <summary>
    /// No-op; the arguments are ignored.
    /// </summary>
    internal static unsafe void brz(std._Iterator_base0* @this, void* _Param_1)
    {
    }

    internal static unsafe FlowSshCpp.NoCopy* bsb(FlowSshCpp.NoCopy* @this)
    {
        return @this;
    }

    /// <summary>
    /// Returns the character pointer held at offset 20 of the exception object; the memory stays
    /// owned by the exception.
    /// </summary>
    internal static unsafe sbyte* bsd(FlowSshCpp.Exception* @this)
    {
        return (sbyte*)(*(int*)((byte*)@this + 20));
    }

    /// <summary>
    /// Hands btp a null pointer for this object, the same call btk makes for its own type.
    /// </summary>
    internal static unsafe void bsg(FlowSshCpp.cb* @this)
    {
        btp((global::FlowSshCpp.ei*)@this, null);
    }

    /// <summary>
    /// Must run before any enter or leave on this section, and bss must run only after every holder
    /// has left.
    /// </summary>
    internal static unsafe global::FlowSshCpp.CriticalSection* bsr(FlowSshCpp.CriticalSection* @this)
    {
        // Initialise the critical section
        InitializeCriticalSection((global::_RTL_CRITICAL_SECTION*)@this);

        return @this;
    }

    internal static unsafe void bss(FlowSshCpp.CriticalSection* @this)
    {
        // Delete the critical section
        DeleteCriticalSection((global::_RTL_CRITICAL_SECTION*)@this);
    }

    internal static unsafe void bst(FlowSshCpp.CriticalSection* @this)
    {
        // Enter the critical section
        EnterCriticalSection((global::_RTL_CRITICAL_SECTION*)@this);
    }

    internal static unsafe void bsu(FlowSshCpp.CriticalSection* @this)
    {
        // Leave the critical section
        LeaveCriticalSection((global::_RTL_CRITICAL_SECTION*)@this);
    }

    /// <summary>
    /// Stores the section at offset 0 and the held flag at offset 4; the flag is set to 1 only
    /// after EnterCriticalSection returns, so it never claims a lock not yet taken.
    /// </summary>
    internal static unsafe global::FlowSshCpp.CriticalSectionLocker* bsv(FlowSshCpp.CriticalSectionLocker* @this, FlowSshCpp.CriticalSection* cs)
    {
        // Save the critical section for later
        *(int*)@this = (int)cs;

        // Set the locked state
        *((sbyte*)@this + 4) = 0;

        // Enter the critical section
        EnterCriticalSection((global::_RTL_CRITICAL_SECTION*)cs);

        // Set the locked state
        *((sbyte*)@this + 4) = 1;

        return @this;
    }

    /// <summary>
    /// Takes the lock again only when the flag says it is not held, so calling this while already
    /// holding adds no second recursive entry.
    /// </summary>
    internal static unsafe void bsw(FlowSshCpp.CriticalSectionLocker* @this)
    {
        // Is the state unlocked (ie leave was called)?
        if (*((byte*)@this + 4) == 0)
        {
            // Enter the critical section
            EnterCriticalSection((global::_RTL_CRITICAL_SECTION*)(*(int*)@this));

            // Set the locked state
            *((sbyte*)@this + 4) = 1;
        }
    }

    /// <summary>
    /// Leaves only when the flag says the lock is held, so repeated calls, or a call after an
    /// explicit leave, do nothing.
    /// </summary>
    internal static unsafe void bsx(FlowSshCpp.CriticalSectionLocker* @this)
    {
        // Is the state locked?
        if (*((byte*)@this + 4) != 0)
        {
            // Leave the critical section
            LeaveCriticalSection((global::_RTL_CRITICAL_SECTION*)(*(int*)@this));

            // Set the locked state
            *((sbyte*)@this + 4) = 0;
        }
    }

    /// <summary>
    /// Wraps a BSTR without copying it: the byte pointer at offset 12 is the BSTR itself and the
    /// size at offset 16 is its SysStringByteLen; a null BSTR gives a null buffer and size 0. owner
    /// is kept in the first byte.
    /// </summary>
    internal static unsafe global::FlowSshCpp.Data* btb(FlowSshCpp.Data* @this, char* bstr, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool owner)
    {
        *(bool*)@this = owner;
        *(int*)((byte*)@this + 4) = (int)bstr;
        *(int*)((byte*)@this + 8) = 0;
        *(int*)((byte*)@this + 20) = 0;
        byte* buffer;
        if (bstr == null)
        {
            *(int*)((byte*)@this + 16) = 0;
            buffer = null;
        }
        else
        {
            *(int*)((byte*)@this + 16) = (int)SysStringByteLen(bstr);
            buffer = (byte*)bstr;
        }
        *(int*)((byte*)@this + 12) = (int)buffer;
        return @this;
    }

    /// <summary>
    /// Wraps an external byte buffer: no BSTR is held and the ownership flag is 0, so the caller
    /// keeps ownership of ptr.
    /// </summary>
    internal static unsafe global::FlowSshCpp.Data* btb(FlowSshCpp.Data* @this, byte* ptr, uint size)
    {
        *(sbyte*)@this = 0;
        *(int*)((byte*)@this + 4) = 0;
        *(int*)((byte*)@this + 8) = 0;
        *(int*)((byte*)@this + 12) = (int)ptr;
        *(int*)((byte*)@this + 16) = (int)size;
        *(int*)((byte*)@this + 20) = 0;
        return @this;
    }

    /// <summary>
    /// Clears the flag, BSTR and offset 20 fields, then lets btc fill the object; btc also clears
    /// the ownership flag and offset 8 on data.
    /// </summary>
    [global::System.Runtime.CompilerServices.SpecialName]
    internal static unsafe global::FlowSshCpp.Data* btb(FlowSshCpp.Data* @this, FlowSshCpp.Data* data)
    {
        *(sbyte*)@this = 0;
        *(int*)((byte*)@this + 4) = 0;
        *(int*)((byte*)@this + 20) = 0;
        btc(@this, data);
        return @this;
    }

    /// <summary>
    /// Clears the flag, BSTR, size and offset 20 fields before btd is given the requested size.
    /// </summary>
    internal static unsafe global::FlowSshCpp.Data* btb(FlowSshCpp.Data* @this, uint size)
    {
        *(sbyte*)@this = 0;
        *(int*)((byte*)@this + 4) = 0;
        *(int*)((byte*)@this + 16) = 0;
        *(int*)((byte*)@this + 20) = 0;
        btd(@this, size);
        return @this;
    }

    /// <summary>
    /// btd is called with 0 before any field is overwritten, so the object's previous state is
    /// dealt with first.
    /// </summary>
    internal static unsafe global::FlowSshCpp.Data* btc(FlowSshCpp.Data* @this, FlowSshCpp.Data* data)
    {
        btd(@this, 0u);

        // Does the other object hold a BSTR?
        if (*(int*)((byte*)data + 4) != 0)
        {
            // Take over the BSTR
            *(byte*)@this = *(byte*)data;
            *(int*)((byte*)@this + 4) = *(int*)((byte*)data + 4);
            *(int*)((byte*)@this + 12) = *(int*)((byte*)data + 12);
            *(int*)((byte*)@this + 16) = *(int*)((byte*)data + 16);
        }
        else
        {
            // Copy the bytes into a new BSTR
            *(sbyte*)@this = 1;

            // The source has no BSTR, so its raw bytes (pointer at offset 12, length at offset 16)
            // are given to btf, and the result becomes a BSTR owned by this object.
            char* bstr = btf((byte*)(*(int*)((byte*)data + 12)), (uint)(*(int*)((byte*)data + 16)));
            *(int*)((byte*)@this + 4) = (int)bstr;

            // Set the byte buffer pointer and the size length
            byte* buffer;
            // When btf returns null, the size is forced to 0 so a null buffer is never paired with
            // a nonzero length.
            if (bstr == null)
            {
                *(int*)((byte*)@this + 16) = 0;
                buffer = null;
            }
            else
            {
                *(int*)((byte*)@this + 16) = (int)SysStringByteLen(bstr);
                buffer = (byte*)bstr;
            }
            *(int*)((byte*)@this + 12) = (int)buffer;
        }

        // Release ownership on the other object
        *(sbyte*)data = 0;
        *(int*)((byte*)data + 8) = 0;

        // The source keeps its BSTR pointer but no longer owns it, so exactly one of the two
        // objects holds ownership.
        return @this;
    }

    /// <summary>
    /// Gives a byte view of a BSTR without copying: the returned pointer is the BSTR itself and
    /// *size is its byte length.
    /// </summary>
    internal static unsafe byte* bte(char* bstr, uint* size)
    {
        // bstr could be null
        if (bstr == null)
        {
            // size == 0 in this case
            *size = 0u;

            // Return a null byte ptr
            return null;
        }

        // Set the size
        *size = (uint)SysStringByteLen(bstr); // get byte length of string

        return (byte*)bstr;
    }

    internal static unsafe void btk(FlowSshCpp.cr* @this)
    {
        btp((global::FlowSshCpp.ei*)@this, null);
    }

    /// <summary>
    /// Both btl and btm return the pointer stored in the first field, without any null check.
    /// </summary>
    internal static unsafe global::FlowSshCpp.Exception.Buffers* btl(FlowSshCpp.cb* @this)
    {
        return *(global::FlowSshCpp.Exception.Buffers**)@this;
    }

    internal static unsafe global::FlowSshCpp.Exception.Buffers* btm(FlowSshCpp.cb* @this)
    {
        return *(global::FlowSshCpp.Exception.Buffers**)@this;
    }

    /// <summary>
    /// Hands ptr to btp and returns this, so it can be used as an initializing call.
    /// </summary>
    internal static unsafe global::FlowSshCpp.cb* btn(FlowSshCpp.cb* @this, FlowSshCpp.Exception.Buffers* ptr)
    {
        btp((global::FlowSshCpp.ei*)@this, ptr);
        return @this;
    }

    /// <summary>
    /// The pointer field is zeroed before bug receives sp, so bug starts from an empty object.
    /// </summary>
    [global::System.Runtime.CompilerServices.SpecialName]
    internal static unsafe global::FlowSshCpp.cb* bto(FlowSshCpp.cb* @this, global::FlowSshCpp.cb* sp)
    {
        *(int*)@this = 0;
        bug((global::FlowSshCpp.ei*)@this, (global::FlowSshCpp.ei*)sp);
        return @this;
    }

    /// <summary>
    /// Leaves the object holding a null pointer.
    /// </summary>
    internal static unsafe FlowSshCpp.cb* bto(FlowSshCpp.cb* @this)
    {
        *(int*)@this = 0;
        return @this;
    }

    /// <summary>
    /// The self-check matters because bhl clears this string before bhp copies from _Right;
    /// assigning a string to itself would otherwise copy from already-cleared storage.
    /// </summary>
    internal static unsafe std.wstring* bew(std.wstring* @this, std.wstring* _Right)
    {
        if (@this != _Right)
        {
            // Deallocate all
            bhl(@this, true, 0u);

            // Copy _Right to this
            bhp(@this, _Right);
        }
        return @this;
    }

    /// <summary>
    /// Same pattern as bto for this type: zero the pointer, then let bug take over from sp.
    /// </summary>
    [global::System.Runtime.CompilerServices.SpecialName]
    internal static unsafe global::FlowSshCpp.cr* btq(FlowSshCpp.cr* @this, global::FlowSshCpp.cr* sp)
    {
        *(int*)@this = 0;
        bug((global::FlowSshCpp.ei*)@this, (global::FlowSshCpp.ei*)sp);
        return @this;
    }

    internal static unsafe FlowSshCpp.cr* btq(FlowSshCpp.cr* @this)
    {
        *(int*)@this = 0;
        return @this;
    }

    internal static unsafe void btr(std.dv* @this, std.ev* _Al)
    {
    }

    /// <summary>
    /// Returns the end position, which is start + (field at offset 16) characters. For example,
    /// with the field at offset 20 equal to 7 and 3 at offset 16, the result is this + 6 bytes.
    /// </summary>
    internal static unsafe std.ne* bts(std.wstring* @this, std.ne* result)
    {
        char* buffer;
        // When the field at offset 20 is at least 8, the characters are reached through the
        // pointer at offset 0; otherwise they sit inside the object itself.
        if (8u <= (uint)(*(int*)((byte*)@this + 20)))
        {
            buffer = (char*)(*(int*)@this);
        }
        else
        {
            buffer = (char*)@this;
        }
        *(int*)result = (int)(buffer + *(int*)((byte*)@this + 16));
        return result;
    }

    /// <summary>
    /// Returns the start position using the same choice between the pointer at offset 0 and the
    /// object's own storage as bts.
    /// </summary>
    internal static unsafe std.ne* btt(std.wstring* @this, std.ne* result)
    {
        char* buffer;
        if (8u <= (uint)(*(int*)((byte*)@this + 20)))
        {
            buffer = (char*)(*(int*)@this);
        }
        else
        {
            buffer = (char*)@this;
        }
        *(int*)result = (int)buffer;
        return result;
    }

    internal static unsafe FlowSshCpp.ei* btv(FlowSshCpp.ei* @this)
    {
        *(int*)@this = 0;
        return @this;
    }

    /// <summary>
    /// Stores only the character pointer; the container argument is ignored.
    /// </summary>
    internal static unsafe std.ne* btw(std.ne* @this, char* _Parg, std._Container_base0* _Pstring)
    {
        *(int*)@this = (int)_Parg;
        return @this;
    }

    internal static unsafe char* btx(std.ev* @this, char* _Val)
    {
        return _Val;
    }

    internal static unsafe char* bty(char* _Val)
    {
        return _Val;
    }

    internal static unsafe std.nf* btz(std.nf* @this, char* _Parg, std._Container_base0* _Pstring)
    {
        *(int*)@this = (int)_Parg;
        return @this;
    }

    /// <summary>
    /// Returns the address 42 bytes past the start of _Array, without reading it.
    /// </summary>
    internal static unsafe char* bua(a.fl* _Array)
    {
        return (char*)((byte*)_Array + 42);
    }

    /// <summary>
    /// Returns the pointer to the smaller value; on a tie, such as 3 and 3, _Left is returned.
    /// </summary>
    internal static unsafe uint* buc(uint* _Left, uint* _Right)
    {
        if (*_Right < *_Left)
            return _Right;
        else
            return _Left;
    }

    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool bue(std.ev* _Left, std.ev* _Right)
    {
        return false;
    }

    internal static unsafe void buh(std.ev* _Left, std.ev* _Right)
    {
    }

    internal static unsafe char* bui(char* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Measures _Ptr up to its terminating zero and passes that length to the four-argument buk.
    /// </summary>
    internal static unsafe std.wstring* buk(std.wstring* @this, uint _Off, char* _Ptr)
    {
        // Call overloaded constructor with _Ptr and length of that pointer
        uint length;
        // The empty case is handled separately because the loop below steps past the first
        // character before testing it and would run beyond the terminator.
        if (*_Ptr == '\0')
        {
            length = 0u;
        }
        else
        {
            char* end = _Ptr;
            do
            {
                end++;
            } while (*end != '\0');

            // For "ab": end moves to 'b', then to the terminator, so the length is 2.
            length = (uint)(end - _Ptr);
        }

        return buk(@this, _Off, _Ptr, length);
    }

    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool bul(std.nf* @this, std.nf* _Right)
    {
        // Two positions are equal only when they hold the same address.
        return *(int*)@this == *(int*)_Right;
    }

    internal static unsafe int bum(std.nf* @this, std.nf* _Right)
    {
        // Converts a byte distance into a character count with a shift, since each character is 2
        // bytes; for example, 10 bytes gives 5.
        return (*(int*)@this - *(int*)_Right) >> 1;
    }

    internal static unsafe int bun(std.ne* @this, std.nf* _Right)
    {
        return (*(int*)@this - *(int*)_Right) >> 1;
    }

    internal static unsafe char* buo(std.ne* @this)
    {
        return (char*)(*(int*)@this);
    }

    internal static unsafe void bup(std.nf* @this, std.nf* _Param_1)
    {
    }

    internal static unsafe char* buq(std.nf* @this)
    {
        return (char*)(*(int*)@this);
    }

    /// <summary>
    /// Writes the digits of _UVal backwards ending just before _RNext and returns a pointer to the
    /// first digit; the caller needs room for up to 20 characters.
    /// </summary>
    internal static unsafe char* bus(char* _RNext, ulong _UVal)
    {
        // Write the value right to left as decimal digits
        if (_UVal > 4294967295ul)
        {
            do
            {
                ulong quotient = _UVal / 1000000000ul;
                uint chunk = (uint)(_UVal - quotient * 1000000000ul);
                _UVal = quotient;
                uint digits = 9u;
                do
                {
                    _RNext--;
                    uint next = chunk / 10u;
                    *_RNext = (char)(chunk - next * 10u + '0');
                    chunk = next;
                    digits--;
                } while (digits > 0u);
            } while (_UVal > 4294967295ul);
        }

        uint value = (uint)_UVal;
        // The do-while always writes at least one digit, so 0 produces "0".
        do
        {
            _RNext--;
            uint next = value / 10u;
            *_RNext = (char)(value - next * 10u + '0');
            value = next;
        } while (value != 0u);

        return _RNext;
    }

    internal static unsafe std.wstring* but(std.wstring* _Arg)
    {
        return _Arg;
    }

    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool buu(std.ev* _Left, std.ev* _Right)
    {
        return true;
    }

    internal static unsafe void buh(std.ev* _Left, std.ev* _Right, std.ng _Dest)
    {
    }

    internal static unsafe std.ev* buv(std.ev* @this, std.ev* _Right)
    {
        return @this;
    }

    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool bux(std.ez* _Param_0, std.ez* _Param_1)
    {
        return true;
    }

    internal static unsafe char* buz(char* _Src)
    {
        return _Src;
    }

    internal static unsafe std.ez* bva(std.ez* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.ev* bvc(std.ev* @this, std.ez* _Right)
    {
        return @this;
    }

    internal static unsafe void @delete(void* _Param_0, void* _Param_1)
    {
    }

    /// <summary>
    /// Leaves through bsx, so a locker that already left does not leave a second time.
    /// </summary>
    internal static unsafe void bvd(FlowSshCpp.CriticalSectionLocker* @this)
    {
        // Leave the critical section
        bsx(@this);
    }

    internal static unsafe global::FlowSshCpp.AutoReleaseRef* bve(FlowSshCpp.AutoReleaseRef* @this, FlowSshCpp.RefCountable* refCountable)
    {
        *(int*)@this = (int)refCountable;
        return @this;
    }

    /// <summary>
    /// Calls bsz only when a pointer is held, then clears the field, so a second call does nothing.
    /// </summary>
    internal static unsafe void bvf(FlowSshCpp.AutoReleaseRef* @this)
    {
        global::FlowSshCpp.RefCountable* refCountable = (global::FlowSshCpp.RefCountable*)(*(int*)@this);
        if (refCountable != null) {
            bsz(refCountable);
        }
        *(int*)@this = 0;
    }

    /// <summary>
    /// Overwrites the stored pointer without calling bsz on any pointer held before.
    /// </summary>
    internal static unsafe void bvg(FlowSshCpp.AutoReleaseRef* @this, FlowSshCpp.RefCountable* refCountable)
    {
        *(int*)@this = (int)refCountable;
    }

    /// <summary>
    /// The native keypair handle lives at offset 8; the methods below read the handle of their own
    /// object from that same offset.
    /// </summary>
    internal static unsafe global::_FlowSshC_Keypair* bvw(FlowSshCpp.Keypair* @this)
    {
        return *(global::_FlowSshC_Keypair**)((byte*)@this + 8);
    }

    internal static unsafe global::_FlowSshC_Client* bwb(FlowSshCpp.Client* @this)
    {
        return *(global::_FlowSshC_Client**)((byte*)@this + 8);
    }

    internal static unsafe FlowSshCpp.AutoSysFreeString* bwg(FlowSshCpp.AutoSysFreeString* @this, char* bstr)
    {
        *(int*)@this = (int)bstr;
        return @this;
    }

    /// <summary>
    /// Frees the held BSTR only when it is non-null; the field is not cleared, so the object must
    /// not be used after this call.
    /// </summary>
    internal static unsafe void bwh(FlowSshCpp.AutoSysFreeString* @this)
    {
        char* bstr = (char*)(*(int*)@this);
        if (bstr != null) {
            SysFreeString(bstr);
        }
    }

    internal static unsafe void bwm(FlowSshCpp.po* @this)
    {
        cih((global::FlowSshCpp.pu*)@this, null);
    }

    internal static _FlowSshC_Version bwo()
    {
        return (FlowSshC_GetVersion());
    }

    /// <summary>
    /// Forwards the hex string to the native library; the Initializer pointer itself is not read.
    /// </summary>
    internal static unsafe void bwp(FlowSshCpp.Initializer* @this, char* actCodeHex)
    {
        FlowSshC_SetActCode(actCodeHex);
    }

    internal static unsafe void bwq(FlowSshCpp.Initializer* @this)
    {
        FlowSshC_Shutdown();
    }

    /// <summary>
    /// Hands bwt to _atexit_m.
    /// </summary>
    internal static unsafe void bws()
    {
        _atexit_m(&bwt);
    }

    internal static unsafe void bxj(FlowSshCpp.Keypair* @this, char* passphrase)
    {
        FlowSshC_Keypair_SetPassphrase(*(global::_FlowSshC_Keypair**)((byte*)@this + 8), passphrase);
    }

    internal static unsafe uint bxq(FlowSshCpp.PublicKey* @this)
    {
        return (FlowSshC_PublicKey_GetBitCount(*(global::_FlowSshC_PublicKey**)((byte*)@this + 8)));
    }

    internal static unsafe uint bxr(FlowSshCpp.PublicKey* @this)
    {
        return (FlowSshC_PublicKey_GetEffectiveSecurity(*(global::_FlowSshC_PublicKey**)((byte*)@this + 8)));
    }

    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool bxs(FlowSshCpp.PublicKey* @this, FlowSshCpp.PublicKey* other)
    {
        // Compares the two keys through their native handles, both read from offset 8.
        return (FlowSshC_PublicKey_IsEqual(*(global::_FlowSshC_PublicKey**)((byte*)@this + 8), *(global::_FlowSshC_PublicKey**)((byte*)other + 8)));
    }

    internal static unsafe void byi(FlowSshCpp.pp* @this)
    {
        cif((global::FlowSshCpp.pt*)@this, null);
    }

    internal static unsafe void byu(FlowSshCpp.ForwardingLog_X2YClosed* @this)
    {
        byo((global::FlowSshCpp.ForwardingLog_X2Y*)@this);
    }

    internal static unsafe void bzv(FlowSshCpp.Client* @this, char* appNameAndVersion)
    {
        FlowSshC_Client_SetAppName(*(global::_FlowSshC_Client**)((byte*)@this + 8), appNameAndVersion);
    }

    /// <summary>
    /// Forwards the file path and event mask unchanged to the native client.
    /// </summary>
    internal static unsafe void bzw(FlowSshCpp.Client* @this, char* debugFile, uint debugEventMask)
    {
        FlowSshC_Client_SetDebugFile(*(global::_FlowSshC_Client**)((byte*)@this + 8), debugFile, debugEventMask);
    }

    internal static unsafe void bzx(FlowSshCpp.Client* @this, uint type)
    {
        FlowSshC_Client_SetProxyType(*(global::_FlowSshC_Client**)((byte*)@this + 8), type);
    }

    internal static unsafe void bzy(FlowSshCpp.Client* @this, char* host)
    {
        FlowSshC_Client_SetProxyHost(*(global::_FlowSshC_Client**)((byte*)@this + 8), host);
    }

    internal static unsafe void bzz(FlowSshCpp.Client* @this, uint port)
    {
        FlowSshC_Client_SetProxyPort(*(global::_FlowSshC_Client**)((byte*)@this + 8), port);
    }

    internal static unsafe void caa(FlowSshCpp.Client* @this, char* userName)
    {
        FlowSshC_Client_SetProxyUserName(*(global::_FlowSshC_Client**)((byte*)@this + 8), userName);
    }

    internal static unsafe void cab(FlowSshCpp.Client* @this, char* password)
    {
        FlowSshC_Client_SetProxyPassword(*(global::_FlowSshC_Client**)((byte*)@this + 8), password);
    }

    internal static unsafe void cac(FlowSshCpp.Client* @this, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool resolveLocally)
    {
        FlowSshC_Client_SetProxyOptions(*(global::_FlowSshC_Client**)((byte*)@this + 8), resolveLocally);
    }

    internal static unsafe void cad(FlowSshCpp.Client* @this, char* host)
    {
        FlowSshC_Client_SetHost(*(global::_FlowSshC_Client**)((byte*)@this + 8), host);
    }

    /// <summary>
    /// Forwards the enable flag and keyword unchanged to the native client.
    /// </summary>
    internal static unsafe void cae(FlowSshCpp.Client* @this, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool enable, char* keyword)
    {
        FlowSshC_Client_SetObfuscation(*(global::_FlowSshC_Client**)((byte*)@this + 8), enable, keyword);
    }

    internal static unsafe void caf(FlowSshCpp.Client* @this, char* userName)
    {
        FlowSshC_Client_SetUserName(*(global::_FlowSshC_Client**)((byte*)@this + 8), userName);
    }

    internal static unsafe void cag(FlowSshCpp.Client* @this, char* password)
    {
        FlowSshC_Client_SetPassword(*(global::_FlowSshC_Client**)((byte*)@this + 8), password);
    }

    /// <summary>
    /// Forwards the session id and the timeout in milliseconds unchanged to the native client.
    /// </summary>
    internal static unsafe void cai(FlowSshCpp.Client* @this, char* clientSessionId, uint timeoutMs)
    {
        FlowSshC_Client_SetSessionId(*(global::_FlowSshC_Client**)((byte*)@this + 8), clientSessionId, timeoutMs);
    }

    /// <summary>
    /// Casts the algorithm list straight to the native struct type, so the two layouts must match
    /// byte for byte; the same holds for the host key and encryption variants below.
    /// </summary>
    internal static unsafe void caj(FlowSshCpp.Client* @this, FlowSshCpp.KeyExchangeAlgs* algs)
    {
        FlowSshC_Client_SetKeyExchangeAlgs(*(global::_FlowSshC_Client**)((byte*)@this + 8), (_FlowSshC_KeyExchangeAlgs*)algs);
    }

    internal static unsafe void cak(FlowSshCpp.Client* @this, FlowSshCpp.HostKeyAlgs* algs)
    {
        FlowSshC_Client_SetHostKeyAlgs(*(global::_FlowSshC_Client**)((byte*)@this + 8), (_FlowSshC_HostKeyAlgs*)algs);
    }

    internal static unsafe void cal(FlowSshCpp.Client* @this, FlowSshCpp.EncryptionAlgs* algs)
    {
        FlowSshC_Client_SetEncryptionAlgs(*(global::_FlowSshC_Client**)((byte*)@this + 8), (_FlowSshC_EncryptionAlgs*)algs);
    }
}
