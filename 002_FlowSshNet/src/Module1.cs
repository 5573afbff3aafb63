/*
 * Declares, as static members of one partial class, the native entry points the wrapper calls: the
 * SSH library's client, key-pair, public-key, authentication and channel functions; Win32 calls
 * for process, thread, file, console, string and locking work; and C and C++ runtime routines for
 * memory, exceptions and shutdown. None of these methods has a managed body, so every call goes
 * straight into native code, and argument layout, calling convention and pointer ownership must
 * match the native side exactly. Objects returned by a Create call pass as raw pointers through
 * the matching Set and Get calls and end with the matching Release. Fixed-address static fields
 * hold process-wide state that native code can reach by address, including a begin/end pair and a
 * size for a list of parameterless callbacks.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.ConstrainedExecution;
using System.Security;
using b;
using std;

internal partial class Module1
{
/// <summary>
/// FixedAddressValueType keeps each of these static value-type fields at one address for its whole
/// lifetime, so a native pointer to it stays valid. Every field down to the callback-list pair
/// carries the attribute, and turning one into an ordinary static would let its address change
/// under native code.
/// </summary>
[FixedAddressValueType]
internal static Progress progress1;
[FixedAddressValueType]
internal static int value1;
[FixedAddressValueType]
internal static Progress progress2;
[FixedAddressValueType]
internal static int value2;
[FixedAddressValueType]
internal static Progress progress3;
[FixedAddressValueType]
internal static bool flag3;
[FixedAddressValueType]
internal static Progress progress4;
/// <summary>
/// Points into an array whose elements are addresses of functions that take no arguments and return
/// nothing. It pairs with __onexitbegin_app_domain over the same array and with
/// __exit_list_size_app_domain, so the three have to be changed together.
/// </summary>
[FixedAddressValueType]
internal unsafe static delegate*<void>* __onexitend_app_domain;
[FixedAddressValueType]
internal unsafe static void* pointer1;
[FixedAddressValueType]
internal static int value3;
/// <summary>
/// Unsigned, so it cannot go negative: decrementing it from 0 wraps to 4294967295 rather than
/// failing.
/// </summary>
[FixedAddressValueType]
internal static uint __exit_list_size_app_domain;
[FixedAddressValueType]
internal unsafe static delegate*<void>* __onexitbegin_app_domain;

/// <summary>
/// DecodePointer reverses EncodePointer within the same process. A pointer passed through
/// EncodePointer and then DecodePointer comes back unchanged, but decoding a raw pointer, or
/// encoding one twice, yields an address that must not be called. The ReliabilityContract lets both
/// calls appear inside constrained execution regions, and SuppressUnmanagedCodeSecurity skips the
/// per-call permission stack walk.
/// </summary>
[DllImport("KERNEL32.dll", EntryPoint = "DecodePointer")]
[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
[SuppressUnmanagedCodeSecurity]
[SecurityCritical]
public static extern unsafe void* DecodePointer(void* _Ptr);

/// <summary>
/// Combines the pointer with a per-process secret, so the stored result is not a usable address
/// until it is decoded, and it is meaningful only inside the process that encoded it.
/// </summary>
[DllImport("KERNEL32.dll", EntryPoint = "EncodePointer")]
[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
[SuppressUnmanagedCodeSecurity]
[SecurityCritical]
public static extern unsafe void* EncodePointer(void* _Ptr);

/// <summary>
/// SetLastError makes the runtime save the thread's last Win32 error right after the call, where
/// Marshal.GetLastWin32Error can read it; calling GetLastError later could see a value the runtime
/// has since overwritten. This routine calls the runtime's invalid-parameter handler and does not
/// return.
/// </summary>
[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
[MethodImpl(MethodImplOptions.Unmanaged)]
[SuppressUnmanagedCodeSecurity]
internal static extern void _invalid_parameter_noinfo_noreturn();

/// <summary>
/// Returns how many bytes the storage passed as the first argument of the exception register and
/// unregister calls needs; a smaller buffer would be overrun.
/// </summary>
[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
[MethodImpl(MethodImplOptions.Unmanaged)]
[SuppressUnmanagedCodeSecurity]
internal static extern int __CxxQueryExceptionSize();

/// <summary>
/// StdCall, unlike the Cdecl helpers around it; declaring the wrong convention leaves the stack
/// unbalanced after the call. p0 is the exception object and p1 its throw description. The call
/// raises a native C++ exception and never returns normally.
/// </summary>
[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
[MethodImpl(MethodImplOptions.Unmanaged)]
[SuppressUnmanagedCodeSecurity]
internal unsafe static extern void _CxxThrowException(void* p0, _s__ThrowInfo* p1);

/// <summary>
/// Reports, as nonzero, whether the exception record at p0 is a rethrow of an exception already
/// being handled.
/// </summary>
[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
[MethodImpl(MethodImplOptions.Unmanaged)]
[SuppressUnmanagedCodeSecurity]
internal unsafe static extern int __CxxDetectRethrow(void* p0);

/// <summary>
/// Must follow a __CxxRegisterExceptionObject on the same storage p0. Leaving a registration
/// unpaired leaves the exception object tracked after its handler has ended.
/// </summary>
[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
[MethodImpl(MethodImplOptions.Unmanaged)]
[SuppressUnmanagedCodeSecurity]
internal unsafe static extern void __CxxUnregisterExceptionObject(void* p0, int p1);

/// <summary>
/// An exception filter that decides whether a catch clause matches the current native exception.
/// Like any filter it runs before the stack unwinds, so inner frames have not been cleaned up yet
/// when it runs.
/// </summary>
[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
[MethodImpl(MethodImplOptions.Unmanaged)]
[SuppressUnmanagedCodeSecurity]
internal unsafe static extern int __CxxExceptionFilter(void* p0, void* p1, int p2, void* p3);

/// <summary>
/// Releases the exception reference held in the storage at p0. Every __ExceptionPtrCopy into a
/// location needs one destroy of that location, or the captured exception is never freed.
/// </summary>
[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
[MethodImpl(MethodImplOptions.Unmanaged)]
[SuppressUnmanagedCodeSecurity]
internal unsafe static extern void __ExceptionPtrDestroy(void* p0);

[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
[SuppressUnmanagedCodeSecurity]
internal unsafe static extern void delete(void* p0, uint p1);

[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
[SuppressUnmanagedCodeSecurity]
internal unsafe static extern void delete(void* p0);

/// <summary>
/// Copies the message data of a standard exception from p0 into p1. p1 then owns its own copy and
/// needs its own __std_exception_destroy, so a copy without that destroy leaks the message.
/// </summary>
[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
[MethodImpl(MethodImplOptions.Unmanaged)]
[SuppressUnmanagedCodeSecurity]
internal unsafe static extern void __std_exception_copy(__std_exception_data* p0, __std_exception_data* p1);

[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
[MethodImpl(MethodImplOptions.Unmanaged)]
[SuppressUnmanagedCodeSecurity]
internal unsafe static extern void nativeFunction1(sbyte* p0);

[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
[MethodImpl(MethodImplOptions.Unmanaged)]
[SuppressUnmanagedCodeSecurity]
internal unsafe static extern void nativeFunction2(sbyte* p0);

[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
[MethodImpl(MethodImplOptions.Unmanaged)]
[SuppressUnmanagedCodeSecurity]
internal static extern void nativeFunction3();

/// <summary>
/// p0 is the destination and p1 the source; swapping them overwrites the source with whatever the
/// destination held.
/// </summary>
[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
[MethodImpl(MethodImplOptions.Unmanaged)]
[SuppressUnmanagedCodeSecurity]
internal unsafe static extern void __ExceptionPtrCopy(void* p0, void* p1);

[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
[SuppressUnmanagedCodeSecurity]
internal unsafe static extern void* @new(uint p0);

/// <summary>
/// Registers the exception object for a catch block that is starting, using storage sized by
/// __CxxQueryExceptionSize. The unregister call on the same storage has to follow when the block
/// ends.
/// </summary>
[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
[MethodImpl(MethodImplOptions.Unmanaged)]
[SuppressUnmanagedCodeSecurity]
internal unsafe static extern int __CxxRegisterExceptionObject(void* p0, void* p1);

/// <summary>
/// Copies p2 bytes from p1 to p0 and, unlike memcpy, gives the right result when the ranges
/// overlap; it returns p0. The count is in bytes, so 10 UTF-16 characters need 20.
/// </summary>
[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
[MethodImpl(MethodImplOptions.Unmanaged)]
[SuppressUnmanagedCodeSecurity]
internal unsafe static extern void* memmove(void* p0, void* p1, uint p2);

/// <summary>
/// Sized array delete; it pairs only with newArray, and the size must match the allocation.
/// </summary>
[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
[SuppressUnmanagedCodeSecurity]
internal unsafe static extern void deleteArray(void* p0, uint p1);

/// <summary>
/// Frees what __std_exception_copy put into the data block; call it once per copy.
/// </summary>
[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
[MethodImpl(MethodImplOptions.Unmanaged)]
[SuppressUnmanagedCodeSecurity]
internal unsafe static extern void __std_exception_destroy(__std_exception_data* p0);

/// <summary>
/// Returns the version structure by value, so the result has no release call.
/// </summary>
[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
[MethodImpl(MethodImplOptions.Unmanaged)]
[SuppressUnmanagedCodeSecurity]
internal unsafe static extern _FlowSshC_Version FlowSshC_GetVersion();

/// <summary>
/// Takes the port as a 32-bit unsigned value with no range check here, so a value outside 1 to
/// 65535 reaches the native library unchanged.
/// </summary>
[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
[MethodImpl(MethodImplOptions.Unmanaged)]
[SuppressUnmanagedCodeSecurity]
internal unsafe static extern void FlowSshC_Client_SetPort(_FlowSshC_Client* p0, uint p1);

/// <summary>
/// Ends use of the native library. Client, channel, key and key-pair objects should be released
/// before this call, so that none outlives it.
/// </summary>
[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
[MethodImpl(MethodImplOptions.Unmanaged)]
[SuppressUnmanagedCodeSecurity]
internal static extern void FlowSshC_Shutdown();

/// <summary>
/// A runtime-checked cast: p0 is the object, p1 the offset of its vtable pointer, p2 and p3 the
/// source and target type descriptors, and p4 nonzero for a reference cast. A failed pointer cast
/// returns null, while a failed reference cast throws instead.
/// </summary>
[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
[MethodImpl(MethodImplOptions.Unmanaged)]
[SuppressUnmanagedCodeSecurity]
internal unsafe static extern void* __RTDynamicCast(void* p0, int p1, void* p2, void* p3, int p4);

/// <summary>
/// Takes a null-terminated UTF-16 string; C# char is two bytes, which matches the native wide
/// character.
/// </summary>
[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
[MethodImpl(MethodImplOptions.Unmanaged)]
[SuppressUnmanagedCodeSecurity]
internal unsafe static extern void FlowSshC_SetActCode(char* p0);

/// <summary>
/// p0 is the code page and p1 the flags. p2 and p3 are the source and its length in characters, p4
/// and p5 the output buffer and its size in bytes, p6 the default character, and p7 receives
/// whether that default was used. With p3 = -1 the terminator is counted, so "abc" gives 4. With p5
/// = 0 nothing is written and the required size is returned, which lets a caller size the buffer
/// before the real call. A return of 0 means failure.
/// </summary>
[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
[MethodImpl(MethodImplOptions.Unmanaged)]
[SuppressUnmanagedCodeSecurity]
internal unsafe static extern int WideCharToMultiByte(uint p0, uint p1, char* p2, int p3, sbyte* p4, int p5, sbyte* p6, int* p7);

[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
[MethodImpl(MethodImplOptions.Unmanaged)]
[SuppressUnmanagedCodeSecurity]
internal static extern uint GetCurrentProcessId();

/// <summary>
/// Ends the process at once with p0 as the exit code and does not return, unlike _cexit.
/// </summary>
[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
[MethodImpl(MethodImplOptions.Unmanaged)]
[SuppressUnmanagedCodeSecurity]
internal static extern void ExitProcess(uint p0);

/// <summary>
/// Call only after no thread owns or waits on the section; entering a deleted section is undefined.
/// </summary>
[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
[MethodImpl(MethodImplOptions.Unmanaged)]
[SuppressUnmanagedCodeSecurity]
internal unsafe static extern void DeleteCriticalSection(_RTL_CRITICAL_SECTION* p0);

/// <summary>
/// Returns null on failure instead of throwing, so the result must be checked; the memory goes back
/// through deleteArray.
/// </summary>
[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
[SuppressUnmanagedCodeSecurity]
internal unsafe static extern void* newArray(uint p0, std.nothrow_t* p1);

/// <summary>
/// Frees a BSTR from SysAllocStringByteLen. The pointer must be the one that call returned, which
/// points at the string data rather than the length prefix before it.
/// </summary>
[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
[MethodImpl(MethodImplOptions.Unmanaged)]
[SuppressUnmanagedCodeSecurity]
internal unsafe static extern void SysFreeString(char* p0);

/// <summary>
/// Returns nonzero on success. A failed CreateFileA yields INVALID_HANDLE_VALUE rather than zero,
/// and that value must not be passed here.
/// </summary>
[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
[MethodImpl(MethodImplOptions.Unmanaged)]
[SuppressUnmanagedCodeSecurity]
internal unsafe static extern int CloseHandle(void* p0);

/// <summary>
/// Returns the byte length without the terminator: a string allocated with length 6 reports 6,
/// which is 3 UTF-16 characters.
/// </summary>
[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
[MethodImpl(MethodImplOptions.Unmanaged)]
[SuppressUnmanagedCodeSecurity]
internal unsafe static extern uint SysStringByteLen(char* p0);

/// <summary>
/// Allocates a BSTR of p1 bytes, copies p1 bytes from p0 and appends a terminator. Because the
/// length is in bytes, it can hold narrow text even though the result is typed as a wide pointer.
/// </summary>
[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
[MethodImpl(MethodImplOptions.Unmanaged)]
[SuppressUnmanagedCodeSecurity]
internal unsafe static extern char* SysAllocStringByteLen(sbyte* p0, uint p1);

/// <summary>
/// Takes a narrow path in the ANSI code page and signals failure with INVALID_HANDLE_VALUE, which
/// has all bits set, so a null check alone misses errors.
/// </summary>
[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
[MethodImpl(MethodImplOptions.Unmanaged)]
[SuppressUnmanagedCodeSecurity]
internal unsafe static extern void* CreateFileA(sbyte* p0, uint p1, uint p2, _SECURITY_ATTRIBUTES* p3, uint p4, uint p5, void* p6);

[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
[SuppressUnmanagedCodeSecurity]
internal unsafe static extern void delete(void* p0, std.nothrow_t* p1);

/// <summary>
/// Returns zero on failure, otherwise the id of the button pressed. The call blocks the calling
/// thread until the box is dismissed.
/// </summary>
[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
[MethodImpl(MethodImplOptions.Unmanaged)]
[SuppressUnmanagedCodeSecurity]
internal unsafe static extern int MessageBoxA(HWND__* p0, sbyte* p1, sbyte* p2, uint p3);

/// <summary>
/// p1 is the destination size in characters, not bytes: pass 260 for a 260-character buffer. If p2
/// does not fit, the destination is emptied and a nonzero error code is returned.
/// </summary>
[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
[MethodImpl(MethodImplOptions.Unmanaged)]
[SuppressUnmanagedCodeSecurity]
internal unsafe static extern int wcscpy_s(char* p0, uint p1, char* p2);

/// <summary>
/// Thread and process ids can be reused after the thread or process ends, so they identify it only
/// while it runs.
/// </summary>
[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
[MethodImpl(MethodImplOptions.Unmanaged)]
[SuppressUnmanagedCodeSecurity]
internal static extern uint GetCurrentThreadId();

/// <summary>
/// Must run before any Enter or Leave on the same section.
/// </summary>
[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
[MethodImpl(MethodImplOptions.Unmanaged)]
[SuppressUnmanagedCodeSecurity]
internal unsafe static extern void InitializeCriticalSection(_RTL_CRITICAL_SECTION* p0);

/// <summary>
/// Each EnterCriticalSection needs exactly one LeaveCriticalSection by the same thread. The section
/// is recursive, so a thread that entered twice must leave twice before another thread can enter.
/// </summary>
[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
[MethodImpl(MethodImplOptions.Unmanaged)]
[SuppressUnmanagedCodeSecurity]
internal unsafe static extern void LeaveCriticalSection(_RTL_CRITICAL_SECTION* p0);

/// <summary>
/// Queries a user object, such as the handle from GetProcessWindowStation. p1 selects what to read,
/// p2 and p3 are the buffer and its size in bytes, and p4 receives the size needed. It returns zero
/// on failure, for example when p3 is too small.
/// </summary>
[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
[MethodImpl(MethodImplOptions.Unmanaged)]
[SuppressUnmanagedCodeSecurity]
internal unsafe static extern int GetUserObjectInformationW(void* p0, int p1, void* p2, uint p3, uint* p4);

[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
[SuppressUnmanagedCodeSecurity]
internal unsafe static extern void* @new(uint p0, std.nothrow_t* p1);

/// <summary>
/// p2 is the buffer size in characters, and the result is the number of characters copied without
/// the terminator. A result equal to p2 means truncation: with a 260-character buffer, a return of
/// 260 is a cut-off path. A null module selects the process executable.
/// </summary>
[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
[MethodImpl(MethodImplOptions.Unmanaged)]
[SuppressUnmanagedCodeSecurity]
internal unsafe static extern uint GetModuleFileNameW(HINSTANCE__* p0, char* p1, uint p2);

/// <summary>
/// Sends a narrow, null-terminated string to an attached debugger; with none attached, the call has
/// no visible effect.
/// </summary>
[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
[MethodImpl(MethodImplOptions.Unmanaged)]
[SuppressUnmanagedCodeSecurity]
internal unsafe static extern void OutputDebugStringA(sbyte* p0);

/// <summary>
/// p2 is the number of bytes to write and p3 receives the number written; with p4 null the write is
/// synchronous. Zero means failure, and a nonzero return with p3 below p2 is a partial write.
/// </summary>
[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
[MethodImpl(MethodImplOptions.Unmanaged)]
[SuppressUnmanagedCodeSecurity]
internal unsafe static extern int WriteFile(void* p0, void* p1, uint p2, uint* p3, _OVERLAPPED* p4);

/// <summary>
/// Can return null when the process has no such standard handle, or INVALID_HANDLE_VALUE on error,
/// so check both before passing the result to WriteFile.
/// </summary>
[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
[MethodImpl(MethodImplOptions.Unmanaged)]
[SuppressUnmanagedCodeSecurity]
internal unsafe static extern void* GetStdHandle(uint p0);

/// <summary>
/// Blocks until the section is free, or returns at once if the calling thread already owns it.
/// </summary>
[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
[MethodImpl(MethodImplOptions.Unmanaged)]
[SuppressUnmanagedCodeSecurity]
internal unsafe static extern void EnterCriticalSection(_RTL_CRITICAL_SECTION* p0);

/// <summary>
/// The returned handle belongs to the process, and the caller does not close it.
/// </summary>
[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
[MethodImpl(MethodImplOptions.Unmanaged)]
[SuppressUnmanagedCodeSecurity]
internal unsafe static extern HWINSTA__* GetProcessWindowStation();

/// <summary>
/// Unsized array delete, only for blocks from newArray.
/// </summary>
[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
[SuppressUnmanagedCodeSecurity]
internal unsafe static extern void deleteArray(void* p0);

/// <summary>
/// Narrow-character form of GetModuleFileNameW with the same truncation rule; characters missing
/// from the ANSI code page are replaced.
/// </summary>
[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
[MethodImpl(MethodImplOptions.Unmanaged)]
[SuppressUnmanagedCodeSecurity]
internal unsafe static extern uint GetModuleFileNameA(HINSTANCE__* p0, sbyte* p1, uint p2);

/// <summary>
/// U1 marshals the bool as one byte to match a native one-byte bool; the default four-byte
/// marshalling would write three extra bytes. p2 is a UTF-16 string.
/// </summary>
[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
[MethodImpl(MethodImplOptions.Unmanaged)]
[SuppressUnmanagedCodeSecurity]
internal unsafe static extern void FlowSshC_Client_SetObfuscation(_FlowSshC_Client* p0, [MarshalAs(UnmanagedType.U1)] bool p1, char* p2);

/// <summary>
/// Takes a UTF-16 string and a separate unsigned value.
/// </summary>
[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
[MethodImpl(MethodImplOptions.Unmanaged)]
[SuppressUnmanagedCodeSecurity]
internal unsafe static extern void FlowSshC_Client_SetSessionId(_FlowSshC_Client* p0, char* p1, uint p2);

[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
[MethodImpl(MethodImplOptions.Unmanaged)]
[SuppressUnmanagedCodeSecurity]
internal unsafe static extern void FlowSshC_FurtherAuth_SetUserName(_FlowSshC_FurtherAuth* p0, char* p1);

/// <summary>
/// U1 reads only the low byte of the native result; reading four bytes, as default bool marshalling
/// does, could turn a false into true.
/// </summary>
[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
[MethodImpl(MethodImplOptions.Unmanaged)]
[SuppressUnmanagedCodeSecurity]
[return: MarshalAs(UnmanagedType.U1)]
internal unsafe static extern bool FlowSshC_FurtherAuth_IsPublicKeyRemaining(_FlowSshC_FurtherAuth* p0);

[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
[MethodImpl(MethodImplOptions.Unmanaged)]
[SuppressUnmanagedCodeSecurity]
internal unsafe static extern char* FlowSshC_PublicKey_GetBubbleBabble(_FlowSshC_PublicKey* p0);

/// <summary>
/// Each key-pair export getter returns text for the given key pair as a wide pointer, in a
/// different text format per function.
/// </summary>
[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
[MethodImpl(MethodImplOptions.Unmanaged)]
[SuppressUnmanagedCodeSecurity]
internal unsafe static extern char* FlowSshC_Keypair_GetZennoniaData(_FlowSshC_Keypair* p0);

[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
[MethodImpl(MethodImplOptions.Unmanaged)]
[SuppressUnmanagedCodeSecurity]
internal unsafe static extern void FlowSshC_FurtherAuth_SetPassword(_FlowSshC_FurtherAuth* p0, char* p1);

[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
[MethodImpl(MethodImplOptions.Unmanaged)]
[SuppressUnmanagedCodeSecurity]
internal unsafe static extern char* FlowSshC_Keypair_GetPuttyData(_FlowSshC_Keypair* p0);

/// <summary>
/// Takes a UTF-16 string and an unsigned value. The new key pair, like those from CreateFromData
/// and CreateCopy, must end with FlowSshC_Keypair_Release.
/// </summary>
[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
[MethodImpl(MethodImplOptions.Unmanaged)]
[SuppressUnmanagedCodeSecurity]
internal unsafe static extern _FlowSshC_Keypair* FlowSshC_Keypair_CreateNew(char* p0, uint p1);

/// <summary>
/// After this call the pointer must not be passed to any other function.
/// </summary>
[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
[MethodImpl(MethodImplOptions.Unmanaged)]
[SuppressUnmanagedCodeSecurity]
internal unsafe static extern void FlowSshC_Keypair_Release(_FlowSshC_Keypair* p0);

[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
[MethodImpl(MethodImplOptions.Unmanaged)]
[SuppressUnmanagedCodeSecurity]
internal unsafe static extern char* FlowSshC_PublicKey_GetMd5(_FlowSshC_PublicKey* p0);

[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
[MethodImpl(MethodImplOptions.Unmanaged)]
[SuppressUnmanagedCodeSecurity]
internal unsafe static extern char* FlowSshC_PublicKey_GetOpenSshData(_FlowSshC_PublicKey* p0);

/// <summary>
/// The copy is a separate object and needs its own FlowSshC_PublicKey_Release, apart from the
/// source's.
/// </summary>
[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
[MethodImpl(MethodImplOptions.Unmanaged)]
[SuppressUnmanagedCodeSecurity]
internal unsafe static extern _FlowSshC_PublicKey* FlowSshC_PublicKey_CreateCopy(_FlowSshC_PublicKey* p0);

[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
[MethodImpl(MethodImplOptions.Unmanaged)]
[SuppressUnmanagedCodeSecurity]
internal unsafe static extern char* FlowSshC_PasswordChange_GetPrompt(_FlowSshC_PasswordChange* p0);

/// <summary>
/// The algorithm choices are passed as a pointer to a structure, whose layout must match the native
/// definition field for field.
/// </summary>
[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
[MethodImpl(MethodImplOptions.Unmanaged)]
[SuppressUnmanagedCodeSecurity]
internal unsafe static extern void FlowSshC_Client_SetEncryptionAlgs(_FlowSshC_Client* p0, _FlowSshC_EncryptionAlgs* p1);

[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
[MethodImpl(MethodImplOptions.Unmanaged)]
[SuppressUnmanagedCodeSecurity]
internal unsafe static extern void FlowSshC_Client_SetProxyHost(_FlowSshC_Client* p0, char* p1);

/// <summary>
/// Builds a public key from p1 bytes starting at p0; the length is in bytes, not characters.
/// </summary>
[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
[MethodImpl(MethodImplOptions.Unmanaged)]
[SuppressUnmanagedCodeSecurity]
internal unsafe static extern _FlowSshC_PublicKey* FlowSshC_PublicKey_CreateFromData(byte* p0, uint p1);

[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
[MethodImpl(MethodImplOptions.Unmanaged)]
[SuppressUnmanagedCodeSecurity]
[return: MarshalAs(UnmanagedType.U1)]
internal unsafe static extern bool FlowSshC_FurtherAuth_HavePartialSuccess(_FlowSshC_FurtherAuth* p0);

[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
[MethodImpl(MethodImplOptions.Unmanaged)]
[SuppressUnmanagedCodeSecurity]
internal unsafe static extern void FlowSshC_Client_SetProxyPassword(_FlowSshC_Client* p0, char* p1);

[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
[MethodImpl(MethodImplOptions.Unmanaged)]
[SuppressUnmanagedCodeSecurity]
internal unsafe static extern void FlowSshC_FurtherAuth_SetKeypair(_FlowSshC_FurtherAuth* p0, _FlowSshC_Keypair* p1);

[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
[MethodImpl(MethodImplOptions.Unmanaged)]
[SuppressUnmanagedCodeSecurity]
internal unsafe static extern void FlowSshC_ClientSftpChannel_Release(_FlowSshC_ClientSftpChannel* p0);

/// <summary>
/// Derives the public part of a key pair as a new object that needs its own
/// FlowSshC_PublicKey_Release.
/// </summary>
[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
[MethodImpl(MethodImplOptions.Unmanaged)]
[SuppressUnmanagedCodeSecurity]
internal unsafe static extern _FlowSshC_PublicKey* FlowSshC_PublicKey_CreateFromKeypair(_FlowSshC_Keypair* p0);

/// <summary>
/// p0 and p1 are a byte buffer and its length in bytes, and p2 is a UTF-16 string. The result ends
/// with FlowSshC_Keypair_Release.
/// </summary>
[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
[MethodImpl(MethodImplOptions.Unmanaged)]
[SuppressUnmanagedCodeSecurity]
internal unsafe static extern _FlowSshC_Keypair* FlowSshC_Keypair_CreateFromData(byte* p0, uint p1, char* p2);

[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
[MethodImpl(MethodImplOptions.Unmanaged)]
[SuppressUnmanagedCodeSecurity]
internal unsafe static extern void FlowSshC_Client_SetConnectInterface(_FlowSshC_Client* p0, char* p1);

[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
[MethodImpl(MethodImplOptions.Unmanaged)]
[SuppressUnmanagedCodeSecurity]
internal unsafe static extern void FlowSshC_Client_SetKeyExchangeAlgs(_FlowSshC_Client* p0, _FlowSshC_KeyExchangeAlgs* p1);

[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
[MethodImpl(MethodImplOptions.Unmanaged)]
[SuppressUnmanagedCodeSecurity]
internal unsafe static extern void FlowSshC_Client_SetPassword(_FlowSshC_Client* p0, char* p1);

[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
[MethodImpl(MethodImplOptions.Unmanaged)]
[SuppressUnmanagedCodeSecurity]
internal unsafe static extern void FlowSshC_Client_SetProxyUserName(_FlowSshC_Client* p0, char* p1);

[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
[MethodImpl(MethodImplOptions.Unmanaged)]
[SuppressUnmanagedCodeSecurity]
internal unsafe static extern void FlowSshC_Client_SetMacAlgs(_FlowSshC_Client* p0, _FlowSshC_MacAlgs* p1);

/// <summary>
/// Returns a new file-transfer channel on the given client; release it with
/// FlowSshC_ClientSftpChannel_Release.
/// </summary>
[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
[MethodImpl(MethodImplOptions.Unmanaged)]
[SuppressUnmanagedCodeSecurity]
internal unsafe static extern _FlowSshC_ClientSftpChannel* FlowSshC_ClientSftpChannel_Create(_FlowSshC_Client* p0);

/// <summary>
/// One-byte bool result, for the same reason as the other U1 returns.
/// </summary>
[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
[MethodImpl(MethodImplOptions.Unmanaged)]
[SuppressUnmanagedCodeSecurity]
[return: MarshalAs(UnmanagedType.U1)]
internal unsafe static extern bool FlowSshC_PublicKey_IsEqual(_FlowSshC_PublicKey* p0, _FlowSshC_PublicKey* p1);

[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
[MethodImpl(MethodImplOptions.Unmanaged)]
[SuppressUnmanagedCodeSecurity]
internal unsafe static extern void FlowSshC_Client_SetKeypair(_FlowSshC_Client* p0, _FlowSshC_Keypair* p1);

[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
[MethodImpl(MethodImplOptions.Unmanaged)]
[SuppressUnmanagedCodeSecurity]
internal unsafe static extern _FlowSshC_Keypair* FlowSshC_Keypair_CreateCopy(_FlowSshC_Keypair* p0);

[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
[MethodImpl(MethodImplOptions.Unmanaged)]
[SuppressUnmanagedCodeSecurity]
internal unsafe static extern void FlowSshC_Keypair_SetPassphrase(_FlowSshC_Keypair* p0, char* p1);

[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
[MethodImpl(MethodImplOptions.Unmanaged)]
[SuppressUnmanagedCodeSecurity]
internal unsafe static extern void FlowSshC_Client_SetSocketProvider(_FlowSshC_Client* p0, uint p1);

[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
[MethodImpl(MethodImplOptions.Unmanaged)]
[SuppressUnmanagedCodeSecurity]
internal unsafe static extern char* FlowSshC_PublicKey_GetAlg(_FlowSshC_PublicKey* p0);

/// <summary>
/// p5 counts wide characters, not bytes, and p5 = 0 returns the count needed. With p3 = -1 the
/// terminator is included, so "abc" needs 4 wide characters, which is 8 bytes.
/// </summary>
[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
[MethodImpl(MethodImplOptions.Unmanaged)]
[SuppressUnmanagedCodeSecurity]
internal unsafe static extern int MultiByteToWideChar(uint p0, uint p1, sbyte* p2, int p3, char* p4, int p5);

[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
[MethodImpl(MethodImplOptions.Unmanaged)]
[SuppressUnmanagedCodeSecurity]
internal unsafe static extern void FlowSshC_Client_SetHost(_FlowSshC_Client* p0, char* p1);

[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
[MethodImpl(MethodImplOptions.Unmanaged)]
[SuppressUnmanagedCodeSecurity]
internal unsafe static extern void FlowSshC_PublicKey_Release(_FlowSshC_PublicKey* p0);

/// <summary>
/// p1 is the total destination size in characters, covering the existing text, the appended text
/// and the terminator: appending "de" to "abc" needs at least 6.
/// </summary>
[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
[MethodImpl(MethodImplOptions.Unmanaged)]
[SuppressUnmanagedCodeSecurity]
internal unsafe static extern int wcscat_s(char* p0, uint p1, char* p2);

[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
[MethodImpl(MethodImplOptions.Unmanaged)]
[SuppressUnmanagedCodeSecurity]
internal unsafe static extern void FlowSshC_Client_SetPreferredIPVersion(_FlowSshC_Client* p0, uint p1);

[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
[MethodImpl(MethodImplOptions.Unmanaged)]
[SuppressUnmanagedCodeSecurity]
internal unsafe static extern char* FlowSshC_PublicKey_GetSsh2Data(_FlowSshC_PublicKey* p0);

[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
[MethodImpl(MethodImplOptions.Unmanaged)]
[SuppressUnmanagedCodeSecurity]
internal unsafe static extern void FlowSshC_Client_SetAppName(_FlowSshC_Client* p0, char* p1);

/// <summary>
/// Takes a UTF-16 path and an unsigned value.
/// </summary>
[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
[MethodImpl(MethodImplOptions.Unmanaged)]
[SuppressUnmanagedCodeSecurity]
internal unsafe static extern void FlowSshC_Client_SetDebugFile(_FlowSshC_Client* p0, char* p1, uint p2);

[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
[MethodImpl(MethodImplOptions.Unmanaged)]
[SuppressUnmanagedCodeSecurity]
internal unsafe static extern void FlowSshC_Client_Release(_FlowSshC_Client* p0);

[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
[MethodImpl(MethodImplOptions.Unmanaged)]
[SuppressUnmanagedCodeSecurity]
internal unsafe static extern void FlowSshC_Client_SetHostKeyAlgs(_FlowSshC_Client* p0, _FlowSshC_HostKeyAlgs* p1);

/// <summary>
/// Returns a new session channel on the given client; release it with
/// FlowSshC_ClientSessionChannel_Release.
/// </summary>
[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
[MethodImpl(MethodImplOptions.Unmanaged)]
[SuppressUnmanagedCodeSecurity]
internal unsafe static extern _FlowSshC_ClientSessionChannel* FlowSshC_ClientSessionChannel_Create(_FlowSshC_Client* p0);

[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
[MethodImpl(MethodImplOptions.Unmanaged)]
[SuppressUnmanagedCodeSecurity]
internal unsafe static extern uint FlowSshC_PublicKey_GetBitCount(_FlowSshC_PublicKey* p0);

[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
[MethodImpl(MethodImplOptions.Unmanaged)]
[SuppressUnmanagedCodeSecurity]
internal unsafe static extern void FlowSshC_Client_SetProxyType(_FlowSshC_Client* p0, uint p1);

[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
[MethodImpl(MethodImplOptions.Unmanaged)]
[SuppressUnmanagedCodeSecurity]
internal unsafe static extern void FlowSshC_PasswordChange_SetNewPassword(_FlowSshC_PasswordChange* p0, char* p1);

[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
[MethodImpl(MethodImplOptions.Unmanaged)]
[SuppressUnmanagedCodeSecurity]
internal unsafe static extern void FlowSshC_ClientSessionChannel_Release(_FlowSshC_ClientSessionChannel* p0);

[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
[MethodImpl(MethodImplOptions.Unmanaged)]
[SuppressUnmanagedCodeSecurity]
internal unsafe static extern void FlowSshC_Client_SetProxyPort(_FlowSshC_Client* p0, uint p1);

/// <summary>
/// Returns the client pointer that every FlowSshC_Client_Set call and channel Create above takes;
/// it ends with FlowSshC_Client_Release.
/// </summary>
[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
[MethodImpl(MethodImplOptions.Unmanaged)]
[SuppressUnmanagedCodeSecurity]
internal unsafe static extern _FlowSshC_Client* FlowSshC_Client_Create();

[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
[MethodImpl(MethodImplOptions.Unmanaged)]
[SuppressUnmanagedCodeSecurity]
internal unsafe static extern char* FlowSshC_Keypair_GetOpenSshData(_FlowSshC_Keypair* p0);

[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
[MethodImpl(MethodImplOptions.Unmanaged)]
[SuppressUnmanagedCodeSecurity]
[return: MarshalAs(UnmanagedType.U1)]
internal unsafe static extern bool FlowSshC_FurtherAuth_IsPasswordRemaining(_FlowSshC_FurtherAuth* p0);

/// <summary>
/// Both option setters take a pointer to a structure whose layout must match the native one
/// exactly.
/// </summary>
[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
[MethodImpl(MethodImplOptions.Unmanaged)]
[SuppressUnmanagedCodeSecurity]
internal unsafe static extern void FlowSshC_Client_SetOptions2(_FlowSshC_Client* p0, _FlowSshC_Options2* p1);

[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
[MethodImpl(MethodImplOptions.Unmanaged)]
[SuppressUnmanagedCodeSecurity]
internal unsafe static extern uint FlowSshC_PublicKey_GetEffectiveSecurity(_FlowSshC_PublicKey* p0);

/// <summary>
/// One-byte bool argument; default four-byte marshalling would pass a wider value than the native
/// side reads.
/// </summary>
[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
[MethodImpl(MethodImplOptions.Unmanaged)]
[SuppressUnmanagedCodeSecurity]
internal unsafe static extern void FlowSshC_Client_SetRequireStrictKex(_FlowSshC_Client* p0, [MarshalAs(UnmanagedType.U1)] bool p1);

[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
[MethodImpl(MethodImplOptions.Unmanaged)]
[SuppressUnmanagedCodeSecurity]
internal unsafe static extern void FlowSshC_Client_SetProxyOptions(_FlowSshC_Client* p0, [MarshalAs(UnmanagedType.U1)] bool p1);

[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
[MethodImpl(MethodImplOptions.Unmanaged)]
[SuppressUnmanagedCodeSecurity]
internal unsafe static extern void FlowSshC_Client_SetUserName(_FlowSshC_Client* p0, char* p1);

[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
[MethodImpl(MethodImplOptions.Unmanaged)]
[SuppressUnmanagedCodeSecurity]
internal unsafe static extern char* FlowSshC_PublicKey_GetSha256(_FlowSshC_PublicKey* p0);

[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
[MethodImpl(MethodImplOptions.Unmanaged)]
[SuppressUnmanagedCodeSecurity]
internal unsafe static extern void FlowSshC_Client_SetCompressionAlgs(_FlowSshC_Client* p0, _FlowSshC_CompressionAlgs* p1);

[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
[MethodImpl(MethodImplOptions.Unmanaged)]
[SuppressUnmanagedCodeSecurity]
internal unsafe static extern void FlowSshC_Client_SetOptions(_FlowSshC_Client* p0, _FlowSshC_Options* p1);

/// <summary>
/// Returns a value that identifies the fiber running on the current thread; it can change between
/// two calls on the same thread when fibers are switched.
/// </summary>
[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
[SuppressUnmanagedCodeSecurity]
internal unsafe static extern void* _getFiberPtrId();

/// <summary>
/// Runs the C runtime's exit-time cleanup, such as flushing streams, then returns without ending
/// the process.
/// </summary>
[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
[MethodImpl(MethodImplOptions.Unmanaged)]
[SuppressUnmanagedCodeSecurity]
internal static extern void _cexit();

/// <summary>
/// p0 is in milliseconds; 0 gives up only the rest of the current time slice.
/// </summary>
[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
[MethodImpl(MethodImplOptions.Unmanaged)]
[SuppressUnmanagedCodeSecurity]
internal static extern void Sleep(uint p0);

/// <summary>
/// Ends the process abnormally without running exit-time cleanup.
/// </summary>
[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
[MethodImpl(MethodImplOptions.Unmanaged)]
[SuppressUnmanagedCodeSecurity]
internal static extern void abort();

/// <summary>
/// Sets the stack-protection cookie. It has to run before any protected function starts, because a
/// frame that saved the old cookie would fail its check on return.
/// </summary>
[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
[SuppressUnmanagedCodeSecurity]
internal static extern void __security_init_cookie();

/// <summary>
/// An exception filter over p0 that decides whether an exception raised during unwinding is handled
/// or leads to termination.
/// </summary>
[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
[MethodImpl(MethodImplOptions.Unmanaged)]
[SuppressUnmanagedCodeSecurity]
internal unsafe static extern int __FrameUnwindFilter(_EXCEPTION_POINTERS* p0);

/// <summary>
/// Calls the current terminate handler, which by default aborts; it does not return.
/// </summary>
[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
[MethodImpl(MethodImplOptions.Unmanaged)]
[SuppressUnmanagedCodeSecurity]
internal static extern void terminate();
}
