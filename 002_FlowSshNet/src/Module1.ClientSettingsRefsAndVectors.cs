/*
 * Lays managed helpers over native client objects and standard-library containers that are treated
 * as raw memory at fixed byte offsets. Client settings are passed to native C functions through
 * the pointer stored 8 bytes into the client object. The reference, pointer and holder wrappers
 * keep one pointer in their first word: constructors null that word, then either leave it empty or
 * hand it to a helper that installs or copies a value. The FileInfo vector is three pointers
 * (first element, one past the last, end of storage) over 168-byte elements, so size, capacity,
 * growth and iterator moves are all byte arithmetic divided or multiplied by 168. Wide strings
 * keep their length at offset 16 and a capacity word at offset 20, and their characters sit inline
 * until that word reaches 8.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

internal partial class Module1 {
    /// <summary>
    /// Each Client_ setter reads the native client pointer from offset 8 of the client object and
    /// forwards its argument unchanged, so the client must already hold a valid native pointer
    /// there.
    /// </summary>
    internal static unsafe void Client_SetMacAlgs(FlowSshCpp.Client* e, FlowSshCpp.MacAlgs* algs) {
        FlowSshC_Client_SetMacAlgs(*(_FlowSshC_Client**)((byte*)e + 8), (_FlowSshC_MacAlgs*)algs);
    }
    internal static unsafe void Client_SetCompressionAlgs(FlowSshCpp.Client* e, FlowSshCpp.CompressionAlgs* algs) {
        FlowSshC_Client_SetCompressionAlgs(*(_FlowSshC_Client**)((byte*)e + 8), (_FlowSshC_CompressionAlgs*)algs);
    }
    /// <summary>
    /// One options block feeds three native calls: the block itself, a second view that starts 20
    /// bytes into it, and a strict key-exchange flag taken from the byte at offset 36.
    /// </summary>
    internal static unsafe void Client_SetOptions(FlowSshCpp.Client* e, FlowSshCpp.Options* opts) {
        FlowSshC_Client_SetOptions(*(_FlowSshC_Client**)((byte*)e + 8), (_FlowSshC_Options*)opts);
        // A null opts is passed on as null rather than offset, so the second setter never receives
        // the address 20.
        _FlowSshC_Options2* options2 = (opts == null) ? null : (_FlowSshC_Options2*)((byte*)opts + 20);
        FlowSshC_Client_SetOptions2(*(_FlowSshC_Client**)((byte*)e + 8), options2);
        // Any nonzero byte counts as true; with a null opts the flag is false and offset 36 is
        // never read.
        FlowSshC_Client_SetRequireStrictKex(*(_FlowSshC_Client**)((byte*)e + 8), opts != null && *((byte*)opts + 36) != 0);
    }
    internal static unsafe void Client_SetSocketProvider(FlowSshCpp.Client* e, uint socketProvider) {
        FlowSshC_Client_SetSocketProvider(*(_FlowSshC_Client**)((byte*)e + 8), socketProvider);
    }
    internal static unsafe void Client_SetPreferredIPVersion(FlowSshCpp.Client* e, uint version) {
        FlowSshC_Client_SetPreferredIPVersion(*(_FlowSshC_Client**)((byte*)e + 8), version);
    }
    internal static unsafe void Client_SetConnectInterface(FlowSshCpp.Client* e, char* interfaceList) {
        FlowSshC_Client_SetConnectInterface(*(_FlowSshC_Client**)((byte*)e + 8), interfaceList);
    }
    /// <summary>
    /// The native pointer is stored in the wrapper's first word, and each FurtherAuth_ method below
    /// reads it back, so Construct must run before any of them.
    /// </summary>
    internal static unsafe FlowSshCpp.Client.FurtherAuth* FurtherAuth_Construct(FlowSshCpp.Client.FurtherAuth* e, _FlowSshC_FurtherAuth* flowSshC) {
        *(_FlowSshC_FurtherAuth**)e = flowSshC;
        return e;
    }
    internal static unsafe void FurtherAuth_SetUserName(FlowSshCpp.Client.FurtherAuth* e, char* userName) {
        FlowSshC_FurtherAuth_SetUserName(*(_FlowSshC_FurtherAuth**)e, userName);
    }
    internal static unsafe void FurtherAuth_SetPassword(FlowSshCpp.Client.FurtherAuth* e, char* password) {
        FlowSshC_FurtherAuth_SetPassword(*(_FlowSshC_FurtherAuth**)e, password);
    }
    /// <summary>
    /// This result and the two other FurtherAuth_ queries are marshaled as one-byte booleans.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool FurtherAuth_HavePartialSuccess(FlowSshCpp.Client.FurtherAuth* e) {
        return FlowSshC_FurtherAuth_HavePartialSuccess(*(_FlowSshC_FurtherAuth**)e);
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool FurtherAuth_IsPasswordRemaining(FlowSshCpp.Client.FurtherAuth* e) {
        return FlowSshC_FurtherAuth_IsPasswordRemaining(*(_FlowSshC_FurtherAuth**)e);
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool FurtherAuth_IsPublicKeyRemaining(FlowSshCpp.Client.FurtherAuth* e) {
        return FlowSshC_FurtherAuth_IsPublicKeyRemaining(*(_FlowSshC_FurtherAuth**)e);
    }
    /// <summary>
    /// PasswordChange follows the FurtherAuth pattern: Construct stores the native pointer in the
    /// first word, and SetNewPassword reads it back.
    /// </summary>
    internal static unsafe FlowSshCpp.Client.PasswordChange* PasswordChange_Construct(FlowSshCpp.Client.PasswordChange* e, _FlowSshC_PasswordChange* flowSshC) {
        *(_FlowSshC_PasswordChange**)e = flowSshC;
        return e;
    }
    internal static unsafe void PasswordChange_SetNewPassword(FlowSshCpp.Client.PasswordChange* e, char* password) {
        FlowSshC_PasswordChange_SetNewPassword(*(_FlowSshC_PasswordChange**)e, password);
    }
    /// <summary>
    /// The name string at offset 0 is copied with bew, then the attribute block that starts 24
    /// bytes in is copied by FileAttrs_Assign; e is returned so assignments can be chained.
    /// </summary>
    internal static unsafe FlowSshCpp.FileInfo* FileInfo_Assign(FlowSshCpp.FileInfo* e, FlowSshCpp.FileInfo* source) {
        bew((std.wstring*)e, (std.wstring*)source);
        FileAttrs_Assign((FlowSshCpp.FileAttrs*)((byte*)e + 24), (FlowSshCpp.FileAttrs*)((byte*)source + 24));
        return e;
    }
    /// <summary>
    /// Copies field by field at fixed offsets: ints, longs and the single bytes at 4 and 136 are
    /// plain value copies, while the two strings at 76 and 100 go through bew like
    /// FileInfo_Assign's name. The offsets have to match the native layout exactly, so a field
    /// added on either side needs a line added here.
    /// </summary>
    internal static unsafe FlowSshCpp.FileAttrs* FileAttrs_Assign(FlowSshCpp.FileAttrs* e, FlowSshCpp.FileAttrs* source) {
        byte* target = (byte*)e;
        byte* from = (byte*)source;
        *(int*)target = *(int*)from;
        *(target + 4) = *(from + 4);
        *(long*)(target + 8) = *(long*)(from + 8);
        *(int*)(target + 16) = *(int*)(from + 16);
        *(int*)(target + 20) = *(int*)(from + 20);
        *(int*)(target + 24) = *(int*)(from + 24);
        *(long*)(target + 32) = *(long*)(from + 32);
        *(int*)(target + 40) = *(int*)(from + 40);
        *(long*)(target + 48) = *(long*)(from + 48);
        *(int*)(target + 56) = *(int*)(from + 56);
        *(long*)(target + 64) = *(long*)(from + 64);
        *(int*)(target + 72) = *(int*)(from + 72);
        bew((std.wstring*)(target + 76), (std.wstring*)(from + 76));
        bew((std.wstring*)(target + 100), (std.wstring*)(from + 100));
        *(long*)(target + 128) = *(long*)(from + 128);
        *(target + 136) = *(from + 136);
        return e;
    }
    /// <summary>
    /// Destroy and Clear make the same call: passing null to cih empties the holder.
    /// ErrorHandlerRef_Construct makes that call with a real pointer instead.
    /// </summary>
    internal static unsafe void ErrorHandlerRef_Destroy(FlowSshCpp.pq* e) {
        cih((FlowSshCpp.pu*)e, null);
    }
    internal static unsafe void ErrorHandlerRef_Clear(FlowSshCpp.pq* e) {
        cih((FlowSshCpp.pu*)e, null);
    }
    /// <summary>
    /// CharBuffer keeps one pointer in its first word: Construct stores it, Get returns it, and
    /// Destroy passes it to cpj.
    /// </summary>
    internal static unsafe char* CharBuffer_Get(FlowSshCpp.pr* e) {
        return *(char**)e;
    }
    internal static unsafe void CharBuffer_Destroy(FlowSshCpp.pr* e) {
        // The pointer is read as a 32-bit word; zero means nothing was stored, and then cpj is
        // skipped.
        uint buffer = *(uint*)e;
        if (buffer != 0u) {
            cpj(buffer);
        }
    }
    internal static unsafe FlowSshCpp.pr* CharBuffer_Construct(FlowSshCpp.pr* e, char* ptr) {
        *(char**)e = ptr;
        return e;
    }
    internal static unsafe FlowSshCpp.TransferHandler* TransferHandlerRef_Get(FlowSshCpp.jq* e) {
        return *(FlowSshCpp.TransferHandler**)e;
    }
    /// <summary>
    /// Every _CopyConstruct here nulls the target's first word before the copy helper runs, so the
    /// helper starts from an empty holder rather than leftover memory.
    /// TransferHandlerHolder_CopyConstruct uses the same cku helper.
    /// </summary>
    [SpecialName]
    internal static unsafe FlowSshCpp.jq* TransferHandlerRef_CopyConstruct(FlowSshCpp.jq* e, FlowSshCpp.jq* _Right) {
        *(void**)e = null;
        cku((FlowSshCpp.lh*)e, (FlowSshCpp.lh*)_Right);
        return e;
    }
    /// <summary>
    /// The vector's words are fields[0] = first element, fields[1] = one past the last, fields[2] =
    /// end of storage. Clear passes [first, last) with the vector as allocator to bnf, then sets
    /// last back to first, so the size drops to zero while the storage and capacity stay.
    /// </summary>
    internal static unsafe void FileInfoVector_Clear(std.cn* e) {
        FlowSshCpp.FileInfo** fields = (FlowSshCpp.FileInfo**)e;
        bnf(fields[0], fields[1], (std.eo*)e);
        fields[1] = fields[0];
    }
    internal static unsafe FlowSshCpp.FileInfo* FileInfoVector_At(std.cn* e, uint _Pos) {
        // Element _Pos starts _Pos * 168 bytes after the first pointer, so _Pos 3 gives byte 504.
        // The last pointer is not consulted, so callers must keep _Pos below the element count.
        return (FlowSshCpp.FileInfo*)((byte*)*(FlowSshCpp.FileInfo**)e + _Pos * 168u);
    }
    /// <summary>
    /// Both End overloads copy fields[1] into the iterator s and return s; the two Begin overloads
    /// do the same with fields[0].
    /// </summary>
    internal static unsafe std.pb* FileInfoVector_End(std.cn* e, std.pb* s) {
        *(FlowSshCpp.FileInfo**)s = ((FlowSshCpp.FileInfo**)e)[1];
        return s;
    }
    internal static unsafe std.ps* FileInfoVector_End(std.cn* e, std.ps* s) {
        *(FlowSshCpp.FileInfo**)s = ((FlowSshCpp.FileInfo**)e)[1];
        return s;
    }
    internal static unsafe std.pb* FileInfoVector_Begin(std.cn* e, std.pb* s) {
        *(FlowSshCpp.FileInfo**)s = ((FlowSshCpp.FileInfo**)e)[0];
        return s;
    }
    /// <summary>
    /// All three pointers start null, which is a vector with no storage; Capacity and
    /// UnusedCapacity then compute 0.
    /// </summary>
    internal static unsafe std.cn* FileInfoVector_Construct(std.cn* e) {
        FlowSshCpp.FileInfo** fields = (FlowSshCpp.FileInfo**)e;
        fields[0] = null;
        fields[1] = null;
        fields[2] = null;
        return e;
    }
    /// <summary>
    /// Every *Ref_Get and its *Ref_Deref partner return the same stored pointer, and neither checks
    /// it for null.
    /// </summary>
    internal static unsafe FlowSshCpp.ListHandler* ListHandlerRef_Get(FlowSshCpp.jp* e) {
        return *(FlowSshCpp.ListHandler**)e;
    }
    [SpecialName]
    internal static unsafe FlowSshCpp.jp* ListHandlerRef_CopyConstruct(FlowSshCpp.jp* e, FlowSshCpp.jp* _Right) {
        *(void**)e = null;
        ckv((FlowSshCpp.li*)e, (FlowSshCpp.li*)_Right);
        return e;
    }
    internal static unsafe FlowSshCpp.SftpHandler* SftpHandlerRef_Get(FlowSshCpp.jo* e) {
        return *(FlowSshCpp.SftpHandler**)e;
    }
    [SpecialName]
    internal static unsafe FlowSshCpp.jo* SftpHandlerRef_CopyConstruct(FlowSshCpp.jo* e, FlowSshCpp.jo* _Right) {
        *(void**)e = null;
        ckw((FlowSshCpp.lj*)e, (FlowSshCpp.lj*)_Right);
        return e;
    }
    internal static unsafe FlowSshCpp.StatHandler* StatHandlerRef_Get(FlowSshCpp.jn* e) {
        return *(FlowSshCpp.StatHandler**)e;
    }
    [SpecialName]
    internal static unsafe FlowSshCpp.jn* StatHandlerRef_CopyConstruct(FlowSshCpp.jn* e, FlowSshCpp.jn* _Right) {
        *(void**)e = null;
        ckx((FlowSshCpp.lk*)e, (FlowSshCpp.lk*)_Right);
        return e;
    }
    internal static unsafe FlowSshCpp.RealPathHandler* RealPathHandlerRef_Get(FlowSshCpp.jm* e) {
        return *(FlowSshCpp.RealPathHandler**)e;
    }
    [SpecialName]
    internal static unsafe FlowSshCpp.jm* RealPathHandlerRef_CopyConstruct(FlowSshCpp.jm* e, FlowSshCpp.jm* _Right) {
        *(void**)e = null;
        cky((FlowSshCpp.ll*)e, (FlowSshCpp.ll*)_Right);
        return e;
    }
    /// <summary>
    /// ClientRef follows the holder pattern: Construct nulls the word, Assign delegates to ckr, and
    /// Get and Deref both return the stored pointer.
    /// </summary>
    internal static unsafe FlowSshCpp.Client* ClientRef_Get(FlowSshCpp.co* e) {
        return *(FlowSshCpp.Client**)e;
    }
    internal static unsafe FlowSshCpp.Client* ClientRef_Deref(FlowSshCpp.co* e) {
        return *(FlowSshCpp.Client**)e;
    }
    internal static unsafe FlowSshCpp.co* ClientRef_Assign(FlowSshCpp.co* e, FlowSshCpp.co* _Right) {
        ckr((FlowSshCpp.ef*)e, (FlowSshCpp.ef*)_Right);
        return e;
    }
    internal static unsafe FlowSshCpp.co* ClientRef_Construct(FlowSshCpp.co* e) {
        *(void**)e = null;
        return e;
    }
    internal static unsafe FlowSshCpp.ReceiveHandler* ReceiveHandlerRef_Get(FlowSshCpp.fw* e) {
        return *(FlowSshCpp.ReceiveHandler**)e;
    }
    [SpecialName]
    internal static unsafe FlowSshCpp.fw* ReceiveHandlerRef_CopyConstruct(FlowSshCpp.fw* e, FlowSshCpp.fw* _Right) {
        *(void**)e = null;
        cld((FlowSshCpp.lz*)e, (FlowSshCpp.lz*)_Right);
        return e;
    }
    internal static unsafe FlowSshCpp.ForwardingLog* ForwardingLogRef_Get(FlowSshCpp.il* e) {
        return *(FlowSshCpp.ForwardingLog**)e;
    }
    /// <summary>
    /// Passing null to cif empties the holder; ForwardingLogRef_Construct(ptr) and
    /// ForwardingLogPtr_Construct(ptr) use cif to install a log.
    /// </summary>
    internal static unsafe void ForwardingLogRef_Destroy(FlowSshCpp.il* e) {
        cif((FlowSshCpp.pt*)e, null);
    }
    [SpecialName]
    internal static unsafe FlowSshCpp.il* ForwardingLogRef_CopyConstruct(FlowSshCpp.il* e, FlowSshCpp.il* _Right) {
        *(void**)e = null;
        cks((FlowSshCpp.pt*)e, (FlowSshCpp.pt*)_Right);
        return e;
    }
    /// <summary>
    /// Both ForwardingLogPtr_Construct overloads null the first word; only this one then hands ptr
    /// to cif.
    /// </summary>
    internal static unsafe FlowSshCpp.pp* ForwardingLogPtr_Construct(FlowSshCpp.pp* e, FlowSshCpp.ForwardingLog* ptr) {
        *(void**)e = null;
        cif((FlowSshCpp.pt*)e, ptr);
        return e;
    }
    internal static unsafe FlowSshCpp.pp* ForwardingLogPtr_Construct(FlowSshCpp.pp* e) {
        *(void**)e = null;
        return e;
    }
    internal static unsafe FlowSshCpp.ForwardingHandler* ForwardingHandlerRef_Get(FlowSshCpp.jl* e) {
        return *(FlowSshCpp.ForwardingHandler**)e;
    }
    [SpecialName]
    internal static unsafe FlowSshCpp.jl* ForwardingHandlerRef_CopyConstruct(FlowSshCpp.jl* e, FlowSshCpp.jl* _Right) {
        *(void**)e = null;
        ckz((FlowSshCpp.lu*)e, (FlowSshCpp.lu*)_Right);
        return e;
    }
    internal static unsafe FlowSshCpp.Keypair* KeypairRef_Get(FlowSshCpp.lf* e) {
        return *(FlowSshCpp.Keypair**)e;
    }
    internal static unsafe FlowSshCpp.Keypair* KeypairRef_Deref(FlowSshCpp.lf* e) {
        return *(FlowSshCpp.Keypair**)e;
    }
    internal static unsafe FlowSshCpp.ProgressHandler* ProgressHandlerRef_Get(FlowSshCpp.jk* e) {
        return *(FlowSshCpp.ProgressHandler**)e;
    }
    [SpecialName]
    internal static unsafe FlowSshCpp.jk* ProgressHandlerRef_CopyConstruct(FlowSshCpp.jk* e, FlowSshCpp.jk* _Right) {
        *(void**)e = null;
        cla((FlowSshCpp.ly*)e, (FlowSshCpp.ly*)_Right);
        return e;
    }
    internal static unsafe FlowSshCpp.ErrorHandler* ErrorHandlerPtr_Get(FlowSshCpp.po* e) {
        return *(FlowSshCpp.ErrorHandler**)e;
    }
    internal static unsafe FlowSshCpp.ErrorHandler* ErrorHandlerPtr_Deref(FlowSshCpp.po* e) {
        return *(FlowSshCpp.ErrorHandler**)e;
    }
    /// <summary>
    /// Assign and CopyConstruct both delegate to ckt. CopyConstruct first nulls the target because
    /// its memory holds no value yet, while Assign runs on a holder that already has one.
    /// </summary>
    internal static unsafe FlowSshCpp.po* ErrorHandlerPtr_Assign(FlowSshCpp.po* e, FlowSshCpp.po* _Right) {
        ckt((FlowSshCpp.pu*)e, (FlowSshCpp.pu*)_Right);
        return e;
    }
    [SpecialName]
    internal static unsafe FlowSshCpp.po* ErrorHandlerPtr_CopyConstruct(FlowSshCpp.po* e, FlowSshCpp.po* _Right) {
        *(void**)e = null;
        ckt((FlowSshCpp.pu*)e, (FlowSshCpp.pu*)_Right);
        return e;
    }
    internal static unsafe FlowSshCpp.po* ErrorHandlerPtr_Construct(FlowSshCpp.po* e, FlowSshCpp.ErrorHandler* ptr) {
        *(void**)e = null;
        cih((FlowSshCpp.pu*)e, ptr);
        return e;
    }
    /// <summary>
    /// True when the length word at offset 16 is zero. String_Size and String_Length read that same
    /// word.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool String_Empty(std.wstring* e) {
        return *(int*)((byte*)e + 16) == 0;
    }
    internal static unsafe uint String_Size(std.wstring* e) {
        return *(uint*)((byte*)e + 16);
    }
    [SpecialName]
    internal static unsafe FlowSshCpp.js* TransferHandlerHolder_CopyConstruct(FlowSshCpp.js* e, FlowSshCpp.js* _Right) {
        *(void**)e = null;
        cku((FlowSshCpp.lh*)e, (FlowSshCpp.lh*)_Right);
        return e;
    }
    [SpecialName]
    internal static unsafe FlowSshCpp.jt* ListHandlerHolder_CopyConstruct(FlowSshCpp.jt* e, FlowSshCpp.jt* _Right) {
        *(void**)e = null;
        ckv((FlowSshCpp.li*)e, (FlowSshCpp.li*)_Right);
        return e;
    }
    [SpecialName]
    internal static unsafe FlowSshCpp.ju* SftpHandlerHolder_CopyConstruct(FlowSshCpp.ju* e, FlowSshCpp.ju* _Right) {
        *(void**)e = null;
        ckw((FlowSshCpp.lj*)e, (FlowSshCpp.lj*)_Right);
        return e;
    }
    [SpecialName]
    internal static unsafe FlowSshCpp.jv* StatHandlerHolder_CopyConstruct(FlowSshCpp.jv* e, FlowSshCpp.jv* _Right) {
        *(void**)e = null;
        ckx((FlowSshCpp.lk*)e, (FlowSshCpp.lk*)_Right);
        return e;
    }
    [SpecialName]
    internal static unsafe FlowSshCpp.jw* RealPathHandlerHolder_CopyConstruct(FlowSshCpp.jw* e, FlowSshCpp.jw* _Right) {
        *(void**)e = null;
        cky((FlowSshCpp.ll*)e, (FlowSshCpp.ll*)_Right);
        return e;
    }
    [SpecialName]
    internal static unsafe FlowSshCpp.kf* ForwardingHandlerHolder_CopyConstruct(FlowSshCpp.kf* e, FlowSshCpp.kf* _Right) {
        *(void**)e = null;
        ckz((FlowSshCpp.lu*)e, (FlowSshCpp.lu*)_Right);
        return e;
    }
    [SpecialName]
    internal static unsafe FlowSshCpp.ki* ProgressHandlerHolder_CopyConstruct(FlowSshCpp.ki* e, FlowSshCpp.ki* _Right) {
        *(void**)e = null;
        cla((FlowSshCpp.ly*)e, (FlowSshCpp.ly*)_Right);
        return e;
    }
    internal static unsafe FlowSshCpp.pt* ForwardingLogHolder_Construct(FlowSshCpp.pt* e) {
        *(void**)e = null;
        return e;
    }
    [SpecialName]
    internal static unsafe FlowSshCpp.pq* ErrorHandlerRef_CopyConstruct(FlowSshCpp.pq* e, FlowSshCpp.pq* _Right) {
        *(void**)e = null;
        ckt((FlowSshCpp.pu*)e, (FlowSshCpp.pu*)_Right);
        return e;
    }
    internal static unsafe FlowSshCpp.pq* ErrorHandlerRef_Construct(FlowSshCpp.pq* e, FlowSshCpp.ErrorHandler* ptr) {
        *(void**)e = null;
        cih((FlowSshCpp.pu*)e, ptr);
        return e;
    }
    internal static unsafe FlowSshCpp.TransferHandler* TransferHandlerRef_Deref(FlowSshCpp.jq* e) {
        return *(FlowSshCpp.TransferHandler**)e;
    }
    /// <summary>
    /// Both iterator constructors store only _Parg and ignore the container argument, so an
    /// iterator is just a FileInfo pointer.
    /// </summary>
    internal static unsafe std.pb* FileInfoIterator_Construct(std.pb* e, FlowSshCpp.FileInfo* _Parg, std._Container_base0* _Pvector) {
        *(FlowSshCpp.FileInfo**)e = _Parg;
        return e;
    }
    internal static unsafe std.ps* FileInfoConstIterator_Construct(std.ps* e, FlowSshCpp.FileInfo* _Parg, std._Container_base0* _Pvector) {
        *(FlowSshCpp.FileInfo**)e = _Parg;
        return e;
    }
    internal static unsafe std.eq* FileInfoVectorValue_Construct(std.eq* e) {
        FlowSshCpp.FileInfo** fields = (FlowSshCpp.FileInfo**)e;
        fields[0] = null;
        fields[1] = null;
        fields[2] = null;
        return e;
    }
    /// <summary>
    /// This constant also caps FileInfoAllocator_MaxSize, the two allocator-traits size queries and
    /// FileInfoVector_CalculateGrowth, so all of them must change together.
    /// </summary>
    internal static unsafe uint FileInfoVector_MaxSize(std.cn* e) {
        return 25565281U;
    }
    internal static unsafe uint FileInfoVector_Capacity(std.cn* e) {
        FlowSshCpp.FileInfo** fields = (FlowSshCpp.FileInfo**)e;
        // Bytes from the first element to the end of storage, divided by 168: 3360 bytes gives a
        // capacity of 20.
        return (uint)(((byte*)fields[2] - (byte*)fields[0]) / 168);
    }
    internal static unsafe FlowSshCpp.ListHandler* ListHandlerRef_Deref(FlowSshCpp.jp* e) {
        return *(FlowSshCpp.ListHandler**)e;
    }
    internal static unsafe FlowSshCpp.SftpHandler* SftpHandlerRef_Deref(FlowSshCpp.jo* e) {
        return *(FlowSshCpp.SftpHandler**)e;
    }
    internal static unsafe FlowSshCpp.StatHandler* StatHandlerRef_Deref(FlowSshCpp.jn* e) {
        return *(FlowSshCpp.StatHandler**)e;
    }
    internal static unsafe FlowSshCpp.RealPathHandler* RealPathHandlerRef_Deref(FlowSshCpp.jm* e) {
        return *(FlowSshCpp.RealPathHandler**)e;
    }
    [SpecialName]
    internal static unsafe FlowSshCpp.le* ReceiveHandlerHolder_CopyConstruct(FlowSshCpp.le* e, FlowSshCpp.le* _Right) {
        *(void**)e = null;
        cld((FlowSshCpp.lz*)e, (FlowSshCpp.lz*)_Right);
        return e;
    }
    internal static unsafe FlowSshCpp.ReceiveHandler* ReceiveHandlerRef_Deref(FlowSshCpp.fw* e) {
        return *(FlowSshCpp.ReceiveHandler**)e;
    }
    internal static unsafe FlowSshCpp.il* ForwardingLogRef_Construct(FlowSshCpp.il* e, FlowSshCpp.ForwardingLog* ptr) {
        *(void**)e = null;
        cif((FlowSshCpp.pt*)e, ptr);
        return e;
    }
    internal static unsafe FlowSshCpp.il* ForwardingLogRef_Construct(FlowSshCpp.il* e) {
        *(void**)e = null;
        return e;
    }
    internal static unsafe FlowSshCpp.ForwardingHandler* ForwardingHandlerRef_Deref(FlowSshCpp.jl* e) {
        return *(FlowSshCpp.ForwardingHandler**)e;
    }
    internal static unsafe FlowSshCpp.ProgressHandler* ProgressHandlerRef_Deref(FlowSshCpp.jk* e) {
        return *(FlowSshCpp.ProgressHandler**)e;
    }
    /// <summary>
    /// Passing null to bhg empties the holder; MainBaseRef_Construct(ptr) makes the same call with
    /// a real pointer.
    /// </summary>
    internal static unsafe void MainBaseRef_Destroy(FlowSshCpp.cq* e) {
        bhg((FlowSshCpp.eh*)e, null);
    }
    [SpecialName]
    internal static unsafe FlowSshCpp.cq* MainBaseRef_CopyConstruct(FlowSshCpp.cq* e, FlowSshCpp.cq* _Right) {
        *(void**)e = null;
        cle((FlowSshCpp.eh*)e, (FlowSshCpp.eh*)_Right);
        return e;
    }
    internal static unsafe FlowSshCpp.cq* MainBaseRef_Construct(FlowSshCpp.cq* e) {
        *(void**)e = null;
        return e;
    }
    internal static unsafe std.ev* Allocator_SelectOnCopy(std.ev* e, std.ev* s, std._Nil tag) {
        return s;
    }
    internal static unsafe uint String_Length(std.wstring* e) {
        return *(uint*)((byte*)e + 16);
    }
    /// <summary>
    /// For a wide-string source, this and String_Assign make the identical ckl call, with start 0
    /// and count uint.MaxValue.
    /// </summary>
    internal static unsafe std.wstring* String_OperatorAssign(std.wstring* e, std.wstring* _Right) {
        return ckl(e, _Right, 0u, uint.MaxValue);
    }
    internal static unsafe FlowSshCpp.pu* ErrorHandlerHolder_Construct(FlowSshCpp.pu* e) {
        *(void**)e = null;
        return e;
    }
    internal static unsafe uint FileInfoAllocator_MaxSize(std.eo* e, std._Nil tag) {
        return 25565281U;
    }
    internal static unsafe FlowSshCpp.FileInfo* FileInfoAllocator_Allocate(std.eo* e, uint _Count) {
        // The element count and the 168-byte element size are passed to arl separately, not
        // multiplied here.
        return (FlowSshCpp.FileInfo*)arl(_Count, 168u, true);
    }
    internal static unsafe FlowSshCpp.FileInfo** FileInfoVectorValue_EndOfStorage(std.eq* e) {
        return (FlowSshCpp.FileInfo**)e + 2;
    }
    internal static unsafe std.eo* FileInfoVectorValue_Allocator(std.eq* e) {
        return (std.eo*)e;
    }
    internal static unsafe FlowSshCpp.eh* MainBaseHolder_Construct(FlowSshCpp.eh* e) {
        *(void**)e = null;
        return e;
    }
    internal static unsafe FlowSshCpp.cq* MainBaseRef_Construct(FlowSshCpp.cq* e, FlowSshCpp.MainBase* ptr) {
        *(void**)e = null;
        bhg((FlowSshCpp.eh*)e, ptr);
        return e;
    }
    internal static unsafe std.ez* Allocator_CopyConstruct(std.ez* e, std.ez* _Al) {
        return e;
    }
    internal static unsafe std.wstring* String_Assign(std.wstring* e, std.wstring* _Right) {
        return ckl(e, _Right, 0u, uint.MaxValue);
    }
    internal static unsafe std.eo* FileInfoVectorStorage_Allocator(std.fc* e) {
        return (std.eo*)e;
    }
    internal static unsafe uint FileInfoAllocatorTraits_MaxSize(std.fe* _Al) {
        return 25565281U;
    }
    internal static unsafe FlowSshCpp.FileInfo* FileInfoAllocatorTraits_Allocate(std.fe* e, uint _Count) {
        return (FlowSshCpp.FileInfo*)arl(_Count, 168u, true);
    }
    internal static unsafe uint FileInfoAllocatorTraits_GetMaxSize(std.fe* e) {
        return 25565281U;
    }
    internal static unsafe void FileInfoRange_ValueConstruct(FlowSshCpp.FileInfo* _First, uint _Count, std.eo* _Al) {
        // clo receives a default-initialised backout value along with the range start, count and
        // allocator.
        std.ar backout = default(std.ar);
        clo(_First, _Count, _Al, backout);
    }
    internal static unsafe std.fc* FileInfoVectorStorage_Construct(std.fc* e, std._Zero_then_variadic_args_t tag) {
        FlowSshCpp.FileInfo** fields = (FlowSshCpp.FileInfo**)e;
        fields[0] = null;
        fields[1] = null;
        fields[2] = null;
        return e;
    }
    internal static unsafe FlowSshCpp.FileInfo* FileInfoVector_UninitializedMove(std.cn* e, FlowSshCpp.FileInfo* _First, FlowSshCpp.FileInfo* _Last, FlowSshCpp.FileInfo* _Ptr) {
        return clp(_First, _Last, _Ptr, (std.eo*)e);
    }
    internal static unsafe std.ev* Allocator_ConvertConstruct(std.ev* e, std.ez* _Right) {
        return e;
    }
    internal static unsafe std.fd* FileInfoVectorData_Construct(std.fd* e) {
        FlowSshCpp.FileInfo** fields = (FlowSshCpp.FileInfo**)e;
        fields[0] = null;
        fields[1] = null;
        fields[2] = null;
        return e;
    }
    internal static unsafe std.eo* FileInfoAllocator_Construct(std.eo* e) {
        return e;
    }
    internal static unsafe std.ps* FileInfoVector_Begin(std.cn* e, std.ps* s) {
        *(FlowSshCpp.FileInfo**)s = ((FlowSshCpp.FileInfo**)e)[0];
        return s;
    }
    /// <summary>
    /// Acts only when the new capacity is at least the current size and differs from the capacity
    /// word at offset 20. For example, size 5, capacity 7 and Reserve(20) calls bhn, while
    /// Reserve(3) on the same string does nothing.
    /// </summary>
    internal static unsafe void String_Reserve(std.wstring* e, uint _Newcap) {
        uint _Size = *(uint*)((byte*)e + 16);
        if (_Size <= _Newcap && *(uint*)((byte*)e + 20) != _Newcap) {
            // When bhn reports success, the saved size is written back and a terminator is placed
            // right after the last character.
            if (bhn(e, _Newcap, true)) {
                *(uint*)((byte*)e + 16) = _Size;
                // A capacity word of 8 or more means the characters are on the heap through the
                // pointer at offset 0; below 8 they sit inline in the string object itself.
                char* _Ptr = (8U <= *(uint*)((byte*)e + 20)) ? *(char**)e : (char*)e;
                _Ptr[_Size] = '\0';
            }
        }
    }
    /// <summary>
    /// Counts characters up to the terminating zero ("abc" gives 3, an empty string gives 0) and
    /// passes that count, without the terminator, to ckl. String_Assign(char*) does the same.
    /// </summary>
    internal static unsafe std.wstring* String_OperatorAssign(std.wstring* e, char* _Ptr) {
        uint length = 0u;
        while (_Ptr[length] != '\0') {
            length++;
        }
        return ckl(e, _Ptr, length);
    }
    internal static unsafe std.ps* FileInfoConstIterator_Advance(std.ps* e, int _Off) {
        *(byte**)e += _Off * 168;
        return e;
    }
    internal static unsafe std.fe* AllocatorTraits_Construct(std.fe* e) {
        return e;
    }
    internal static unsafe std.wstring* String_Assign(std.wstring* e, char* _Ptr) {
        uint length = 0u;
        while (_Ptr[length] != '\0') {
            length++;
        }
        return ckl(e, _Ptr, length);
    }
    internal static unsafe std.pb* FileInfoIterator_Advance(std.pb* e, int _Off) {
        *(byte**)e += _Off * 168;
        return e;
    }
    internal static unsafe std.ez* Allocator_Forward(std.ez* _Arg) {
        return _Arg;
    }
    internal static unsafe void FileInfoVector_OrphanRange(std.cn* e, FlowSshCpp.FileInfo* first, FlowSshCpp.FileInfo* last) {
    }
    /// <summary>
    /// Grows by half of the current capacity, capped by the same constant as MaxSize, but never
    /// returns less than _Count. With capacity 10, the half is 5 and the hypothetical size is 15,
    /// so _Count 12 gets 15 and _Count 20 gets 20.
    /// </summary>
    internal static unsafe uint FileInfoVector_CalculateGrowth(std.cn* e, uint _Count) {
        uint _Ideal_capacity;
        FlowSshCpp.FileInfo** fields = (FlowSshCpp.FileInfo**)e;
        uint _Oldsize = (uint)(((byte*)fields[2] - (byte*)fields[0]) / 168);
        uint _Size_for_2x = _Oldsize >> 1;
        // If adding the half would pass the cap, the hypothetical size becomes 0, and the result
        // then falls back to _Count.
        uint _Hypothetical_size = 25565281U - _Size_for_2x < _Oldsize ? 0u : _Size_for_2x + _Oldsize;
        _Ideal_capacity = (_Hypothetical_size < _Count) ? _Count : _Hypothetical_size;
        return _Ideal_capacity;
    }
    internal static unsafe uint FileInfoVector_UnusedCapacity(std.cn* e) {
        FlowSshCpp.FileInfo** fields = (FlowSshCpp.FileInfo**)e;
        // Free slots are the bytes between the last element and the end of storage divided by 168:
        // 336 bytes leaves room for 2.
        return (uint)(((byte*)fields[2] - (byte*)fields[1]) / 168);
    }
    internal static unsafe FlowSshCpp.FileInfo* FileInfoVector_UninitializedCopy(std.cn* e, std.pb _First, std.pb _Last, FlowSshCpp.FileInfo* _Ptr) {
        return cmc(_First, _Last, _Ptr, (std.eo*)e);
    }
    /// <summary>
    /// destroyed becomes true only after bwc returns (or when _Ptr is null), so the finally block
    /// calls delete only when bwc threw. FileInfoAllocatorTraits_Destroy and _DestroyAt use the
    /// same structure.
    /// </summary>
    internal static unsafe void FileInfoAllocator_Destroy(std.eo* e, FlowSshCpp.FileInfo* _Ptr) {
        bool destroyed = false;
        try {
            if (_Ptr != null) {
                bwc(_Ptr);
            }
            destroyed = true;
        }
        finally {
            if (!destroyed) {
                delete((void*)_Ptr, (void*)_Ptr);
            }
        }
    }
    internal static unsafe FlowSshCpp.FileInfo* FileInfo_Unfancy(FlowSshCpp.FileInfo* _Src) {
        return _Src;
    }
    internal static unsafe FlowSshCpp.FileInfo** FileInfoPointer_Store(FlowSshCpp.FileInfo** _Dest, FlowSshCpp.FileInfo* _Src) {
        *_Dest = _Src;
        return _Dest;
    }
    internal static unsafe void FileInfoAllocatorTraits_Destroy(std.fe* _Al, FlowSshCpp.FileInfo* _Ptr) {
        bool destroyed = false;
        try {
            if (_Ptr != null) {
                bwc(_Ptr);
            }
            destroyed = true;
        }
        finally {
            if (!destroyed) {
                delete((void*)_Ptr, (void*)_Ptr);
            }
        }
    }
    internal static unsafe std._Any_tag* AnyTag_Construct(std._Any_tag* e, std.ng* source) {
        return e;
    }
    internal static unsafe int FileInfoIterator_Difference(std.pb* e, std.pb* _Right) {
        // The byte distance between the two pointers divided by 168 gives an element count: 504
        // bytes apart gives 3.
        return (int)((*(byte**)e - *(byte**)_Right) / 168);
    }
    internal static unsafe void FileInfoIterator_Compat(std.pb* e, std.pb* other) {
    }
    internal static unsafe FlowSshCpp.FileInfo* FileInfo_Forward(FlowSshCpp.FileInfo* _Arg) {
        return _Arg;
    }
    /// <summary>
    /// Rotates by three inward walks that pass each pair of elements to cnb, the same walk
    /// FileInfoRange_Reverse uses: first over [_First, _Mid), then [_Mid, _Last), then the whole
    /// range. Each loop stops when the two ends meet or cross, so a middle element of an odd-length
    /// run is left alone.
    /// </summary>
    internal static unsafe FlowSshCpp.FileInfo* FileInfoRange_Rotate(FlowSshCpp.FileInfo* _First, FlowSshCpp.FileInfo* _Mid, FlowSshCpp.FileInfo* _Last, std.random_access_iterator_tag tag) {
        FlowSshCpp.FileInfo* _Lastx = _Mid;
        for (FlowSshCpp.FileInfo* _Backfrom = _First; _Backfrom != _Lastx;) {
            _Lastx = (FlowSshCpp.FileInfo*)((byte*)_Lastx - 168);
            if (_Backfrom == _Lastx) break;
            cnb(_Backfrom, _Lastx);
            _Backfrom = (FlowSshCpp.FileInfo*)((byte*)_Backfrom + 168);
        }
        FlowSshCpp.FileInfo* _Last_1 = _Last;
        for (FlowSshCpp.FileInfo* _Backfrom = _Mid; _Backfrom != _Last_1;) {
            _Last_1 = (FlowSshCpp.FileInfo*)((byte*)_Last_1 - 168);
            if (_Backfrom == _Last_1) break;
            cnb(_Backfrom, _Last_1);
            _Backfrom = (FlowSshCpp.FileInfo*)((byte*)_Backfrom + 168);
        }
        FlowSshCpp.FileInfo* _Ptr = _Last;
        for (FlowSshCpp.FileInfo* _Backfrom = _First; _Backfrom != _Ptr;) {
            _Ptr = (FlowSshCpp.FileInfo*)((byte*)_Ptr - 168);
            if (_Backfrom == _Ptr) break;
            cnb(_Backfrom, _Ptr);
            _Backfrom = (FlowSshCpp.FileInfo*)((byte*)_Backfrom + 168);
        }
        // The result is _First moved by the number of elements in [_Mid, _Last). With five
        // elements and _Mid at index 2, that is 3 elements, so the result is _First + 504 bytes.
        return (FlowSshCpp.FileInfo*)((byte*)_First + ((byte*)_Last - (byte*)_Mid) / 168 * 168);
    }
    internal static unsafe void FileInfoAllocatorTraits_DestroyAt(std.fe* e, FlowSshCpp.FileInfo* _Ptr) {
        bool destroyed = false;
        try {
            if (_Ptr != null) {
                bwc(_Ptr);
            }
            destroyed = true;
        }
        finally {
            if (!destroyed) {
                delete((void*)_Ptr, (void*)_Ptr);
            }
        }
    }
    internal static unsafe void FileInfoAllocator_Deallocate(std.eo* e, FlowSshCpp.FileInfo* _Ptr, FlowSshCpp.FileInfo* _Count) {
        // A null pointer skips cuz; FileInfoAllocatorTraits_Deallocate has the same guard.
        if (_Ptr != null) {
            cuz(_Ptr, _Count);
        }
    }
    internal static unsafe FlowSshCpp.FileInfo* FileInfoIterator_Get(std.pb* e) {
        return *(FlowSshCpp.FileInfo**)e;
    }
    /// <summary>
    /// Walks inward from both ends, passing each pair to cnb. Four elements give pairs (0,3) and
    /// (1,2); three give (0,2), and the loop then stops at the middle one.
    /// </summary>
    internal static unsafe void FileInfoRange_Reverse(FlowSshCpp.FileInfo* _First, FlowSshCpp.FileInfo* _Last) {
        while (_First != _Last) {
            _Last = (FlowSshCpp.FileInfo*)((byte*)_Last - 168);
            if (_First == _Last) break;
            cnb(_First, _Last);
            _First = (FlowSshCpp.FileInfo*)((byte*)_First + 168);
        }
    }
    internal static unsafe FlowSshCpp.FileInfo* FileInfo_Move(FlowSshCpp.FileInfo* _Arg) {
        return _Arg;
    }
    internal static unsafe void FileInfoAllocatorTraits_Deallocate(std.fe* _Al, FlowSshCpp.FileInfo* _Ptr, FlowSshCpp.FileInfo* _Count) {
        if (_Ptr != null) {
            cuz(_Ptr, _Count);
        }
    }
}
