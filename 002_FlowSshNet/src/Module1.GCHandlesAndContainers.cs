/*
 * Connects managed handler objects to native holder memory and handles wide-string and
 * FileInfo-vector bookkeeping at fixed byte offsets. The bg* methods allocate a GCHandle for a
 * managed object and store its value in the first word of a native holder; the bj* methods report
 * which handle kind each holder type uses, and they match those allocations. Vector and string
 * helpers use the same layouts as the neighbouring partial: three pointers over 168-byte elements,
 * and strings with the length at offset 16 and the inline-or-heap capacity word at offset 20. The
 * teardown methods at the end run a native cleanup call, then copy one stored handle's target into
 * its neighbouring handle.
 */
using System;



using System.Runtime.InteropServices;


using System.Security.Permissions;

using System.Xml.Serialization;

using System.Runtime.CompilerServices;

using Zennonia.FlowSshNet;

using System.Security;



using System.IO;

using System.Security.Cryptography;



 internal partial class Module1

{

 /// <summary>
 /// Allocates a Weak handle, which does not keep obj alive, and stores the handle value as a 32-bit
 /// word in e's first word. Nothing here frees the handle; bjv reports Weak for ks, matching this
 /// method.
 /// </summary>
 internal static unsafe void bgq (ks* e, RealPathHandler obj)

{

IntPtr h =  (IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(obj, System.Runtime.InteropServices.GCHandleType.Weak);

*(int*)e = (int)h.ToPointer();

}

 /// <summary>
 /// A Normal handle keeps obj reachable until the handle is freed; bjw reports Normal for kt.
 /// </summary>
 internal static unsafe void bgr (kt* e, RealPathHandler obj)

{

IntPtr h =  (IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(obj, System.Runtime.InteropServices.GCHandleType.Normal);

*(int*)e = (int)h.ToPointer();

}

 /// <summary>
 /// A weak handle for the channel object; bjx reports Weak for ku.
 /// </summary>
 internal static unsafe void bgs (ku* e, ClientSessionChannel obj)

{

IntPtr h =  (IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(obj, System.Runtime.InteropServices.GCHandleType.Weak);

*(int*)e = (int)h.ToPointer();

}

 /// <summary>
 /// bgt (Weak) and bgu (Normal) match bjy and bjz for kv and kw.
 /// </summary>
 internal static unsafe void bgt (kv* e, ReceiveHandler obj)

{

IntPtr h =  (IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(obj, System.Runtime.InteropServices.GCHandleType.Weak);

*(int*)e = (int)h.ToPointer();

}

 internal static unsafe void bgu (kw* e, ReceiveHandler obj)

{

IntPtr h =  (IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(obj, System.Runtime.InteropServices.GCHandleType.Normal);

*(int*)e = (int)h.ToPointer();

}

 /// <summary>
 /// A weak handle to the client base object; bka reports Weak for kx.
 /// </summary>
 internal static unsafe void bgv (kx* e, global::Zennonia.FlowSshNet.ClientBase obj)

{

IntPtr h =  (IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(obj, System.Runtime.InteropServices.GCHandleType.Weak);

*(int*)e = (int)h.ToPointer();

}

 /// <summary>
 /// bgw (Weak) and bgx (Normal) match bkb and bkc for ky and kz.
 /// </summary>
 internal static unsafe void bgw (ky* e, ForwardingHandler obj)

{

IntPtr h =  (IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(obj, System.Runtime.InteropServices.GCHandleType.Weak);

*(int*)e = (int)h.ToPointer();

}

 internal static unsafe void bgx (kz* e, ForwardingHandler obj)

{

IntPtr h =  (IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(obj, System.Runtime.InteropServices.GCHandleType.Normal);

*(int*)e = (int)h.ToPointer();

}

 /// <summary>
 /// bgy (Weak) and bgz (Normal) match bkd and bke for la and lb.
 /// </summary>
 internal static unsafe void bgy (la* e, ProgressHandler obj)

{

IntPtr h =  (IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(obj, System.Runtime.InteropServices.GCHandleType.Weak);

*(int*)e = (int)h.ToPointer();

}

 internal static unsafe void bgz (lb* e, ProgressHandler obj)

{

IntPtr h =  (IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(obj, System.Runtime.InteropServices.GCHandleType.Normal);

*(int*)e = (int)h.ToPointer();

}

 /// <summary>
 /// Releases a FileInfo vector's storage and resets it to the all-null empty state; a vector whose
 /// first pointer is already zero is left untouched.
 /// </summary>
 internal static unsafe void bha (std.cn* e)

{

uint oldp;

oldp = *(uint*)e;

if (oldp != 0)

{

// The live range [first, last) goes to bnf before the storage is released.
bnf((FlowSshCpp.FileInfo*)oldp, *(FlowSshCpp.FileInfo**)(((int)e) + 4), (std.eo*)e);

oldp = *(uint*)e;

// The element count comes from capacity, not size: 3360 bytes of storage passes 20 elements of 168
// bytes to arm.
arm((void*)oldp, (uint)((*(int*)(((int)e) + 8) - (int)oldp) / 168), 168);

*(int*)e = 0;

*(int*)(((int)e) + 4) = 0;

*(int*)(((int)e) + 8) = 0;

}

}

 /// <summary>
 /// The two bhe overloads both clear the first word; this one copies from another holder through
 /// bmy, and the other installs a raw pointer through bhd. The two bhf overloads follow the same
 /// split with bmz and bgc.
 /// </summary>
 [SpecialName]

 internal static unsafe FlowSshCpp.cp* bhe (FlowSshCpp.cp* e, FlowSshCpp.cp* sp)

{

*(int*)e = 0;

bmy((FlowSshCpp.eg*)e, (FlowSshCpp.eg*)sp);

return e;

}

 internal static unsafe FlowSshCpp.cp* bhe (FlowSshCpp.cp* e, FlowSshCpp.PublicKey* ptr)

{

*(int*)e = 0;

bhd((FlowSshCpp.eg*)e, ptr);

return e;

}

 [SpecialName]

 internal static unsafe FlowSshCpp.lf* bhf (FlowSshCpp.lf* e, FlowSshCpp.lf* sp)

{

*(int*)e = 0;

bmz((FlowSshCpp.lw*)e, (FlowSshCpp.lw*)sp);

return e;

}

 internal static unsafe FlowSshCpp.lf* bhf (FlowSshCpp.lf* e, FlowSshCpp.Keypair* ptr)

{

*(int*)e = 0;

bgc((FlowSshCpp.lw*)e, ptr);

return e;

}

 internal static unsafe void bhh (std.ed._Bxty* e)

{

}

 internal static unsafe std.ev* bhi (std.dv* e)

{

return ((std.ev*)e);

}

 /// <summary>
 /// Reports whether _Ptr points into the string's current characters, from the first character up
 /// to but not including the terminator position; null gives false.
 /// </summary>
 [return: MarshalAs(UnmanagedType.U1)]

 internal static unsafe bool bhm (std.wstring* e, char* _Ptr)

{

uint _Size;

char* q;

if (_Ptr != null)

{

_Size = *(uint*)(((int)e) + 20);

// A capacity word of 8 or more means the characters are behind the pointer at offset 0; otherwise
// they sit inline.
if (8 <= _Size)

{

q = *(char**)e;

}

else

{

q = (char*)e;

}

// With size 5, q + 4 is inside and returns true, while q + 5 (the terminator slot) returns false.
if ((uint)_Ptr >= (uint)q && (uint)_Ptr < (uint)(q + *(uint*)(((int)e) + 16)))

{

return true;

}

}

return false;

}

 /// <summary>
 /// Sets the length word and writes a zero terminator at the new end without checking capacity, so
 /// callers must already have room for _Newsize + 1 characters.
 /// </summary>
 internal static unsafe void bho (std.wstring* e, uint _Newsize)

{

char* ptr;

*(uint*)(((int)e) + 16) = _Newsize;

if (8 <= *(uint*)(((int)e) + 20))

{

ptr = *(char**)e;

}

else

{

ptr = (char*)e;

}

*(ushort*)(ptr + _Newsize) = 0;

}

 /// <summary>
 /// Measures the zero-terminated text and passes it with its length to the three-argument bev.
 /// </summary>
 internal static unsafe std.wstring* bev (std.wstring* e, char* _Ptr)

{

uint length;

if (*_Ptr == '\0')

{

length = 0;

}

else

{

char* p = _Ptr;

do

{

p++;

} while (*p != '\0');

// For "ab" the loop stops with p at index 2, giving length 2; an empty string never enters the
// loop and gives 0.
length = (uint)(p - _Ptr);

}

return bev(e, _Ptr, length);

}

 /// <summary>
 /// Moves _Right's contents into e. Inline text is copied byte for byte, while heap text is taken
 /// over by pointer and _Right's pointer word is cleared; then the size and capacity words are
 /// copied and _Right is passed to bhl.
 /// </summary>
 internal static unsafe void bhp (std.wstring* e, std.wstring* _Right)

{

uint n;

if (*(uint*)(((int)_Right) + 20) < 8)

{

// Copies size + 1 characters so the terminator comes along; size 3 gives n = 4, which is 8 bytes.
// n wraps to 0 only when the size is uint.MaxValue, and then nothing is copied.
n = (*(uint*)(((int)_Right) + 16) + 1);

if (n != 0)

{

memmove((void*)e, (void*)_Right, n << 1);

}

}

else

{

// Clearing _Right's pointer word means only e refers to the heap buffer afterwards.
if (e != null)

{

*(int*)e = *(int*)_Right;

}

*(int*)_Right = 0;

}

*(uint*)(((int)e) + 16) = *(uint*)(((int)_Right) + 16);

*(uint*)(((int)e) + 20) = *(uint*)(((int)_Right) + 20);

bhl((std.wstring*)_Right, false, 0);

}

 /// <summary>
 /// These single-word constructors (through biv, plus bkp, bng and bnz through bof) only zero the
 /// first word, leaving an empty holder.
 /// </summary>
 internal static unsafe FlowSshCpp.lg* bhr (FlowSshCpp.lg* e)

{

*(int*)e = 0;

return e;

}

 internal static unsafe FlowSshCpp.lm* bhy (FlowSshCpp.lm* e)

{

*(int*)e = 0;

return e;

}

 internal static unsafe FlowSshCpp.ln* bia (FlowSshCpp.ln* e)

{

*(int*)e = 0;

return e;

}

 internal static unsafe FlowSshCpp.lo* bic (FlowSshCpp.lo* e)

{

*(int*)e = 0;

return e;

}

 internal static unsafe FlowSshCpp.lp* bie (FlowSshCpp.lp* e)

{

*(int*)e = 0;

return e;

}

 internal static unsafe FlowSshCpp.lq* big (FlowSshCpp.lq* e)

{

*(int*)e = 0;

return e;

}

 internal static unsafe FlowSshCpp.lr* bii (FlowSshCpp.lr* e)

{

*(int*)e = 0;

return e;

}

 internal static unsafe FlowSshCpp.ls* bik (FlowSshCpp.ls* e)

{

*(int*)e = 0;

return e;

}

 internal static unsafe FlowSshCpp.lt* bim (FlowSshCpp.lt* e)

{

*(int*)e = 0;

return e;

}

 internal static unsafe FlowSshCpp.lv* bip (FlowSshCpp.lv* e)

{

*(int*)e = 0;

return e;

}

 internal static unsafe FlowSshCpp.lw* bir (FlowSshCpp.lw* e)

{

*(int*)e = 0;

return e;

}

 internal static unsafe FlowSshCpp.lx* bit (FlowSshCpp.lx* e)

{

*(int*)e = 0;

return e;

}

 internal static unsafe FlowSshCpp.ly* biv (FlowSshCpp.ly* e)

{

*(int*)e = 0;

return e;

}

 /// <summary>
 /// Each pair here (biw/bix through bjk/bjl) returns the same first word reinterpreted as the
 /// handler pointer; the two members of a pair are identical.
 /// </summary>
 internal static unsafe global::Zennonia.FlowSshNet.TransferHandlerCpp* biw (FlowSshCpp.jh* e)

{

return (global::Zennonia.FlowSshNet.TransferHandlerCpp*)(*(int*)e);

}

 internal static unsafe global::Zennonia.FlowSshNet.TransferHandlerCpp* bix (FlowSshCpp.jh* e)

{

return (global::Zennonia.FlowSshNet.TransferHandlerCpp*)(*(int*)e);

}

 internal static unsafe global::Zennonia.FlowSshNet.ListHandlerCpp* biy (FlowSshCpp.jg* e)

{

return (global::Zennonia.FlowSshNet.ListHandlerCpp*)(*(int*)e);

}

 internal static unsafe global::Zennonia.FlowSshNet.ListHandlerCpp* biz (FlowSshCpp.jg* e)

{

return (global::Zennonia.FlowSshNet.ListHandlerCpp*)(*(int*)e);

}

 internal static unsafe global::Zennonia.FlowSshNet.SftpHandlerCpp* bja (FlowSshCpp.jf* e)

{

return (global::Zennonia.FlowSshNet.SftpHandlerCpp*)(*(int*)e);

}

 internal static unsafe global::Zennonia.FlowSshNet.SftpHandlerCpp* bjb (FlowSshCpp.jf* e)

{

return (global::Zennonia.FlowSshNet.SftpHandlerCpp*)(*(int*)e);

}

 internal static unsafe global::Zennonia.FlowSshNet.StatHandlerCpp* bjc (FlowSshCpp.je* e)

{

return (global::Zennonia.FlowSshNet.StatHandlerCpp*)(*(int*)e);

}

 internal static unsafe global::Zennonia.FlowSshNet.StatHandlerCpp* bjd (FlowSshCpp.je* e)

{

return (global::Zennonia.FlowSshNet.StatHandlerCpp*)(*(int*)e);

}

 internal static unsafe global::Zennonia.FlowSshNet.RealPathHandlerCpp* bje (FlowSshCpp.jd* e)

{

return (global::Zennonia.FlowSshNet.RealPathHandlerCpp*)(*(int*)e);

}

 internal static unsafe global::Zennonia.FlowSshNet.RealPathHandlerCpp* bjf (FlowSshCpp.jd* e)

{

return (global::Zennonia.FlowSshNet.RealPathHandlerCpp*)(*(int*)e);

}

 internal static unsafe global::Zennonia.FlowSshNet.ReceiveHandlerCpp* bjg (FlowSshCpp.jb* e)

{

return (global::Zennonia.FlowSshNet.ReceiveHandlerCpp*)(*(int*)e);

}

 internal static unsafe global::Zennonia.FlowSshNet.ReceiveHandlerCpp* bjh (FlowSshCpp.jb* e)

{

return (global::Zennonia.FlowSshNet.ReceiveHandlerCpp*)(*(int*)e);

}

 internal static unsafe global::Zennonia.FlowSshNet.ForwardingHandlerCpp* bji (FlowSshCpp.iz* e)

{

return (global::Zennonia.FlowSshNet.ForwardingHandlerCpp*)(*(int*)e);

}

 internal static unsafe global::Zennonia.FlowSshNet.ForwardingHandlerCpp* bjj (FlowSshCpp.iz* e)

{

return (global::Zennonia.FlowSshNet.ForwardingHandlerCpp*)(*(int*)e);

}

 internal static unsafe global::Zennonia.FlowSshNet.ProgressHandlerCpp* bjk (FlowSshCpp.ix* e)

{

return (global::Zennonia.FlowSshNet.ProgressHandlerCpp*)(*(int*)e);

}

 internal static unsafe global::Zennonia.FlowSshNet.ProgressHandlerCpp* bjl (FlowSshCpp.ix* e)

{

return (global::Zennonia.FlowSshNet.ProgressHandlerCpp*)(*(int*)e);

}

 /// <summary>
 /// Each bj* method returns a fixed handle kind for its holder type, ignoring e.
 /// </summary>
 internal static unsafe GCHandleType bjm (kj* e)

{

return GCHandleType.Weak;

}

 internal static unsafe GCHandleType bjn (kk* e)

{

return GCHandleType.Weak;

}

 internal static unsafe GCHandleType bjo (kl* e)

{

return GCHandleType.Normal;

}

 internal static unsafe GCHandleType bjp (km* e)

{

return GCHandleType.Weak;

}

 internal static unsafe GCHandleType bjq (kn* e)

{

return GCHandleType.Normal;

}

 internal static unsafe GCHandleType bjr (ko* e)

{

return GCHandleType.Weak;

}

 internal static unsafe GCHandleType bjs (kp* e)

{

return GCHandleType.Normal;

}

 internal static unsafe GCHandleType bjt (kq* e)

{

return GCHandleType.Weak;

}

 internal static unsafe GCHandleType bju (kr* e)

{

return GCHandleType.Normal;

}

 /// <summary>
 /// bjv through bke line up with the bg* allocations above, so changing a GCHandleType in one place
 /// needs the matching change in the other.
 /// </summary>
 internal static unsafe GCHandleType bjv (ks* e)

{

return GCHandleType.Weak;

}

 internal static unsafe GCHandleType bjw (kt* e)

{

return GCHandleType.Normal;

}

 internal static unsafe GCHandleType bjx (ku* e)

{

return GCHandleType.Weak;

}

 internal static unsafe GCHandleType bjy (kv* e)

{

return GCHandleType.Weak;

}

 internal static unsafe GCHandleType bjz (kw* e)

{

return GCHandleType.Normal;

}

 internal static unsafe GCHandleType bka (kx* e)

{

return GCHandleType.Weak;

}

 internal static unsafe GCHandleType bkb (ky* e)

{

return GCHandleType.Weak;

}

 internal static unsafe GCHandleType bkc (kz* e)

{

return GCHandleType.Normal;

}

 internal static unsafe GCHandleType bkd (la* e)

{

return GCHandleType.Weak;

}

 internal static unsafe GCHandleType bke (lb* e)

{

return GCHandleType.Normal;

}

 /// <summary>
 /// bkf and blg free FileInfo storage with a 168-byte element size; bkt and bll do the same for
 /// two-byte characters.
 /// </summary>
 internal static unsafe void bkf (std.eo* _Al, FlowSshCpp.FileInfo* _Ptr, uint _Count)

{

arm(_Ptr, _Count, 168);

}

 /// <summary>
 /// The vector-value words: bkg gives end of storage at +8, bkh gives last at +4, bki gives first
 /// at +0. bkg returns the same slot as FileInfoVectorValue_EndOfStorage.
 /// </summary>
 internal static unsafe FlowSshCpp.FileInfo** bkg (std.eq* e)

{

return (FlowSshCpp.FileInfo**)(((int)e) + 8);

}

 internal static unsafe FlowSshCpp.FileInfo** bkh (std.eq* e)

{

return (FlowSshCpp.FileInfo**)(((int)e) + 4);

}

 internal static unsafe FlowSshCpp.FileInfo** bki (std.eq* e)

{

return (FlowSshCpp.FileInfo**)e;

}

 internal static unsafe std.eo* bkj (std.eq* e)

{

return (std.eo*)e;

}

 internal static unsafe void bkk (std.eq* e)

{

}

 internal static unsafe void bkl (std.cn* e, FlowSshCpp.FileInfo* _First, FlowSshCpp.FileInfo* _Last)

{

bnf(_First, _Last, (std.eo*)e);

}

 internal static unsafe FlowSshCpp.eg* bkp (FlowSshCpp.eg* e)

{

*(int*)e = 0;

return e;

}

 internal static unsafe std.ev* bkr (std.dz* a)

{

return (std.ev*)a;

}

 internal static unsafe void bkt (std.ev* _Al, char* _Ptr, uint _Count)

{

arm(_Ptr, _Count, 2);

}

 /// <summary>
 /// Offset 20 is the capacity word that the string helpers compare with 8; bkv and cur both return
 /// the length word at 16.
 /// </summary>
 internal static unsafe uint* bku (std.dv* e)

{

return (uint*)(((int)e) + 20);

}

 internal static unsafe uint* bkv (std.dv* e)

{

return (uint*)(((int)e) + 16);

}

 internal static unsafe uint* cur (std.dv* e)

{

return (uint*)(((int)e) + 16);

}

 internal static unsafe std.ed._Bxty* bkw (std.dv* e)

{

return (std.ed._Bxty*)e;

}

 internal static unsafe std.ed* bkx (std.dv* e)

{

return (std.ed*)e;

}

 internal static unsafe std.ed* cus (std.dv* e)

{

return (std.ed*)e;

}

 /// <summary>
 /// Clamps a requested count to what remains after _Off. Size 10 with _Off 4 gives 6 for any _Size
 /// of 6 or more, and _Size 3 stays 3. An _Off past the length makes the subtraction wrap, so _Size
 /// comes back unchanged.
 /// </summary>
 internal static unsafe uint blb (std.wstring* e, uint _Off, uint _Size)

{

uint count = (*(uint*)(((int)e) + 16)) - _Off;

uint num;

if (_Size > count)

{

num = count;

}

else

{

num = _Size;

}

return num;

}

 /// <summary>
 /// This limit is one less than the 2147483647 returned by bli, bln and blp.
 /// </summary>
 internal static unsafe uint blc (std.wstring* _Al)

{

return 2147483646;

}

 internal static unsafe std.eo* ble (std.fc* e)

{

return (std.eo*)e;

}

 internal static unsafe std.fd* blf (std.eq* e)

{

return (std.fd*)e;

}

 internal static unsafe void blg (std.fe* _Al, FlowSshCpp.FileInfo* _Ptr, uint _Count)

{

arm(_Ptr, _Count, 168);

}

 internal static unsafe std.ed* blh (std.dz* a)

{

return (std.ed*)a;

}

 internal static unsafe std.ed* cuv (std.dz* a)

{

return (std.ed*)a;

}

 internal static unsafe uint bli (std.ev* A_0, std._Nil A_1)

{

return 2147483647;

}

 /// <summary>
 /// blj and blo allocate n two-byte characters through arl with the same arguments.
 /// </summary>
 internal static unsafe char* blj (std.ev* A_0, uint n)

{

return (char*)arl(n, 2, true);

}

 internal static unsafe std.ev* cuj (std.dv* e)

{

return (std.ev*)e;

}

 internal static unsafe void bll (std.ez* _Al, char* _Ptr, uint _Count)

{

arm(_Ptr, _Count, 2);

}

 internal static unsafe std.fd* blm (std.fc* e)

{

return (std.fd*)e;

}

 internal static unsafe std.ev* cup (std.dz* a)

{

return (std.ev*)a;

}

 internal static unsafe uint bln (std.ez* _Al)

{

return 2147483647;

}

 internal static unsafe char* blo (std.ez* _Al, uint _Count)

{

return (char*)arl(_Count, 2, true);

}

 internal static unsafe uint blp (std.ez* a)

{

return 2147483647;

}

 /// <summary>
 /// bmb through bmj clear the target, then convert from a different holder type through bog through
 /// bon. bnk through bns reuse the same helpers for the holder variants.
 /// </summary>
 internal static unsafe FlowSshCpp.jk* bmb (FlowSshCpp.jk* e, FlowSshCpp.ix* sp)

{

*(int*)e = 0;

bog((FlowSshCpp.ly*)e, (FlowSshCpp.lx*)sp);

return e;

}

 internal static unsafe FlowSshCpp.jl* bmc (FlowSshCpp.jl* e, FlowSshCpp.iz* sp)

{

*(int*)e = 0;

boh((FlowSshCpp.lu*)e, (FlowSshCpp.lv*)sp);

return e;

}

 internal static unsafe FlowSshCpp.co* bmd (FlowSshCpp.co* e, FlowSshCpp.ke* sp)

{

*(int*)e = 0;

bnm((FlowSshCpp.ef*)e, (FlowSshCpp.lt*)sp);

return e;

}

 internal static unsafe FlowSshCpp.fw* bme (FlowSshCpp.fw* e, FlowSshCpp.jb* sp)

{

*(int*)e = 0;

boi((FlowSshCpp.lz*)e, (FlowSshCpp.ls*)sp);

return e;

}

 internal static unsafe FlowSshCpp.jm* bmf (FlowSshCpp.jm* e, FlowSshCpp.jd* sp)

{

*(int*)e = 0;

boj((FlowSshCpp.ll*)e, (FlowSshCpp.lq*)sp);

return e;

}

 internal static unsafe FlowSshCpp.jn* bmg (FlowSshCpp.jn* e, FlowSshCpp.je* sp)

{

*(int*)e = 0;

bok((FlowSshCpp.lk*)e, (FlowSshCpp.lp*)sp);

return e;

}

 internal static unsafe FlowSshCpp.jo* bmh (FlowSshCpp.jo* e, FlowSshCpp.jf* sp)

{

*(int*)e = 0;

bol((FlowSshCpp.lj*)e, (FlowSshCpp.lo*)sp);

return e;

}

 internal static unsafe FlowSshCpp.jp* bmi (FlowSshCpp.jp* e, FlowSshCpp.jg* sp)

{

*(int*)e = 0;

bom((FlowSshCpp.li*)e, (FlowSshCpp.ln*)sp);

return e;

}

 internal static unsafe FlowSshCpp.jq* bmj (FlowSshCpp.jq* e, FlowSshCpp.jh* sp)

{

*(int*)e = 0;

bon((FlowSshCpp.lh*)e, (FlowSshCpp.lm*)sp);

return e;

}

 internal static unsafe std.ev* bmk (std.ev* _Arg)

{

return _Arg;

}

 internal static unsafe std.wstring* bmm (std.wstring* _Arg)

{

return _Arg;

}

 internal static unsafe char** bnb (char** _Val)

{

return _Val;

}

 internal static unsafe void bnc (std.ev* _Al, char** _Ptr)

{

}

 internal static unsafe char* bnd (char* _Ptr)

{

return _Ptr;

}

 /// <summary>
 /// bne, bnx and bop copy one pointer-sized word from _Val into _Ptr and do nothing when _Ptr is
 /// null.
 /// </summary>
 internal static unsafe void bne (std.ev* _Al, char** _Ptr, char** _Val)

{

if (_Ptr != null)

{

*(int*)_Ptr = *(int*)_Val;

}

}

 internal static unsafe FlowSshCpp.ef* bng (FlowSshCpp.ef* e)

{

*(int*)e = 0;

return e;

}

 internal static unsafe std.ev* bni (std.ev* e)

{

return e;

}

 internal static unsafe std.ez* atj (std.ez* al)

{

return al;

}

 internal static unsafe std.ed._Bxty* bnj (std.ed._Bxty* e)

{

return e;

}

 internal static unsafe FlowSshCpp.ki* bnk (FlowSshCpp.ki* e, FlowSshCpp.kh* sp)

{

*(int*)e = 0;

bog((FlowSshCpp.ly*)e, (FlowSshCpp.lx*)sp);

return e;

}

 internal static unsafe FlowSshCpp.kf* bnl (FlowSshCpp.kf* e, FlowSshCpp.kg* sp)

{

*(int*)e = 0;

boh((FlowSshCpp.lu*)e, (FlowSshCpp.lv*)sp);

return e;

}

 internal static unsafe FlowSshCpp.le* bnn (FlowSshCpp.le* e, FlowSshCpp.kd* sp)

{

*(int*)e = 0;

boi((FlowSshCpp.lz*)e, (FlowSshCpp.ls*)sp);

return e;

}

 internal static unsafe FlowSshCpp.jw* bno (FlowSshCpp.jw* e, FlowSshCpp.kb* sp)

{

*(int*)e = 0;

boj((FlowSshCpp.ll*)e, (FlowSshCpp.lq*)sp);

return e;

}

 internal static unsafe FlowSshCpp.jv* bnp (FlowSshCpp.jv* e, FlowSshCpp.ka* sp)

{

*(int*)e = 0;

bok((FlowSshCpp.lk*)e, (FlowSshCpp.lp*)sp);

return e;

}

 internal static unsafe FlowSshCpp.ju* bnq (FlowSshCpp.ju* e, FlowSshCpp.jz* sp)

{

*(int*)e = 0;

bol((FlowSshCpp.lj*)e, (FlowSshCpp.lo*)sp);

return e;

}

 internal static unsafe FlowSshCpp.jt* bnr (FlowSshCpp.jt* e, FlowSshCpp.jy* sp)

{

*(int*)e = 0;

bom((FlowSshCpp.li*)e, (FlowSshCpp.ln*)sp);

return e;

}

 internal static unsafe FlowSshCpp.js* bns (FlowSshCpp.js* e, FlowSshCpp.jx* sp)

{

*(int*)e = 0;

bon((FlowSshCpp.lh*)e, (FlowSshCpp.lm*)sp);

return e;

}

 internal static unsafe std.ev* bnt (std.ev* _Arg)

{

return _Arg;

}

 internal static unsafe void bnv (std.ez* _Al, char** _Ptr)

{

}

 internal static unsafe char** bnw (char** _Arg)

{

return _Arg;

}

 internal static unsafe void bnx (std.ez* _Al, char** _Ptr, char** _Val)

{

if (_Ptr != null)

{

*(int*)_Ptr = *(int*)_Val;

}

}

 internal static unsafe FlowSshCpp.lh* bnz (FlowSshCpp.lh* e)

{

*(int*)e = 0;

return e;

}

 internal static unsafe FlowSshCpp.li* boa (FlowSshCpp.li* e)

{

*(int*)e = 0;

return e;

}

 internal static unsafe FlowSshCpp.lj* bob (FlowSshCpp.lj* e)

{

*(int*)e = 0;

return e;

}

 internal static unsafe FlowSshCpp.lk* boc (FlowSshCpp.lk* e)

{

*(int*)e = 0;

return e;

}

 internal static unsafe FlowSshCpp.ll* bod (FlowSshCpp.ll* e)

{

*(int*)e = 0;

return e;

}

 internal static unsafe FlowSshCpp.lu* boe (FlowSshCpp.lu* e)

{

*(int*)e = 0;

return e;

}

 internal static unsafe FlowSshCpp.lz* bof (FlowSshCpp.lz* e)

{

*(int*)e = 0;

return e;

}

 internal static unsafe std.ev* bni (std.ev* e, std.ev* _Right)

{

return e;

}

 internal static unsafe void boo (std.ez* _Al, char** _Ptr)

{

}

 internal static unsafe void bop (std.ez* _Al, char** _Ptr, char** _Val)

{

if (_Ptr != null)

{

*(int*)_Ptr = *(int*)_Val;

}

}

 internal static unsafe FlowSshCpp.FileInfo* boq (FlowSshCpp.FileInfo* _Ptr)

{

return _Ptr;

}

 /// <summary>
 /// GCHandle.Alloc without a type makes a Normal handle, so obj stays reachable while the handle is
 /// stored in e.
 /// </summary>
 internal static unsafe AutoKeepAlive* bow (AutoKeepAlive* e, ClientBase obj)

{

IntPtr value = (IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(obj);

*(int*)e = (int)value.ToPointer();

return e;

}

 /// <summary>
 /// Passes the same memory to brv, reinterpreted as lc*.
 /// </summary>
 internal static unsafe void box (AutoKeepAlive* e)

{

Module1.brv((lc*)e);

}

 /// <summary>
 /// Runs bxc on the native part first, then copies the target of the handle stored at offset 84
 /// into the handle at offset 80. Converting a zero word to a GCHandle throws
 /// InvalidOperationException, and a target that is not a ProgressHandler fails the cast.
 /// </summary>
 internal static unsafe void boy (ProgressHandlerCpp* e)

{

Module1.bxc((FlowSshCpp.ProgressHandler*)e);

object obj = (ProgressHandler)((System.Runtime.InteropServices.GCHandle)((IntPtr)(*(int*)(((int)e) + 84)))).Target;

System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)((IntPtr)(*(int*)(((int)e) + 80)));

handle.Target = obj;

}

 /// <summary>
 /// Same order as boy: byf first, then the target of the handle at 108 is copied into the handle at
 /// 104.
 /// </summary>
 internal static unsafe void bpd (ForwardingHandlerCpp* e)

{

Module1.byf((FlowSshCpp.ForwardingHandler*)e);

object obj = (ForwardingHandler)((System.Runtime.InteropServices.GCHandle)((IntPtr)(*(int*)(((int)e) + 108)))).Target;

System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)((IntPtr)(*(int*)(((int)e) + 104)));

handle.Target = obj;

}

 /// <summary>
 /// After cbq, the target of the handle at 76 is copied into the handle at 72.
 /// </summary>
 internal static unsafe void bpr (ReceiveHandlerCpp* e)

{

Module1.cbq((FlowSshCpp.ReceiveHandler*)e);

object obj = (ReceiveHandler)((System.Runtime.InteropServices.GCHandle)((IntPtr)(*(int*)(((int)e) + 76)))).Target;

System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)((IntPtr)(*(int*)(((int)e) + 72)));

handle.Target = obj;

}

 /// <summary>
 /// After ccv, the target of the handle at 104 is copied into the handle at 100.
 /// </summary>
 internal static unsafe void bpy (RealPathHandlerCpp* e)

{

Module1.ccv((FlowSshCpp.RealPathHandler*)e);

object obj = (RealPathHandler)((System.Runtime.InteropServices.GCHandle)((IntPtr)(*(int*)(((int)e) + 104)))).Target;

System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)((IntPtr)(*(int*)(((int)e) + 100)));

handle.Target = obj;

}

 /// <summary>
 /// After cdb, the target of the handle at 228 is copied into the handle at 224.
 /// </summary>
 internal static unsafe void bqc (StatHandlerCpp* e)

{

Module1.cdb((FlowSshCpp.StatHandler*)e);

object obj = (StatHandler)((System.Runtime.InteropServices.GCHandle)((IntPtr)(*(int*)(((int)e) + 228)))).Target;

System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)((IntPtr)(*(int*)(((int)e) + 224)));

handle.Target = obj;

}

 /// <summary>
 /// After cdg, the target of the handle at 80 is copied into the handle at 76.
 /// </summary>
 internal static unsafe void bqg (SftpHandlerCpp* e)

{

Module1.cdg((FlowSshCpp.SftpHandler*)e);

object obj = (SftpHandler)((System.Runtime.InteropServices.GCHandle)((IntPtr)(*(int*)(((int)e) + 80)))).Target;

System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)((IntPtr)(*(int*)(((int)e) + 76)));

handle.Target = obj;

}

}
