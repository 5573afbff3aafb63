/*
 * Low-level helpers that the rest of Module1 calls through raw pointers: byte and wide-character
 * copy and length routines, a sized allocator (arl) with a 32-byte-aligned path for blocks of 4096
 * bytes or more, and its matching deallocator (arm). arm must get the same count and size as the
 * allocation so it picks the same path and can find the real block start. Other methods read
 * fields at fixed offsets or fill option and algorithm structures with default bytes. Most handler
 * callbacks have empty bodies or return a fixed value, and most of the rest pass their pointer to
 * another function, adding 0 where that function takes a second argument. bag turns a native error
 * callback into either a thrown exception or a raised event, depending on flags.
 */
using std;
using FlowSshCpp;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

internal partial class Module1
{
	/// <summary>
	/// e goes straight to __ExceptionPtrDestroy with no check, so the caller must pass a valid
	/// exception_ptr.
	/// </summary>
	internal unsafe static void arc(exception_ptr* e)
	{
		__ExceptionPtrDestroy((void*)e);
	}

	/// <summary>
	/// Passes both pointers to __ExceptionPtrCopy and returns e, so calls can be chained the way an
	/// assignment result is.
	/// </summary>
	[SpecialName]
	internal unsafe static exception_ptr* ard(exception_ptr* e, exception_ptr* _Rhs)
	{
		__ExceptionPtrCopy((void*)e, (void*)_Rhs);
		return e;
	}

	/// <summary>
	/// Placement form: _Size is ignored and nothing is allocated; the caller constructs into memory
	/// it already owns at _Where.
	/// </summary>
	internal unsafe static void* @new(uint _Size, void* _Where)
	{
		return _Where;
	}

	internal unsafe static sbyte* arf(sbyte* _First1, sbyte* _First2, uint _Count)
	{
		sbyte* result;
		// A zero count returns the destination without calling memmove, so _First2 is not read in
		// that case.
		if (_Count == 0U)
		{
			result = _First1;
		}
		else
		{
			// memmove handles overlapping source and destination ranges; _Count is already a byte
			// count because each element is one sbyte.
			result = (sbyte*)memmove((void*)_First1, (void*)_First2, _Count);
		}
		return result;
	}

	internal unsafe static void arg(sbyte* _Left, sbyte* _Right)
	{
		*_Left = *_Right;
	}

	/// <summary>
	/// param1 is never read; only the first 4 bytes of e are set to zero before e is returned.
	/// </summary>
	[SpecialName]
	internal unsafe static _Container_base12* arh(_Container_base12* e, _Container_base12* param1)
	{
		*(int*)e = 0;
		return e;
	}

	internal unsafe static void ark(_Iterator_base12* e, _Container_base12* _Parent)
	{
		// A null parent leaves e untouched; otherwise the first int of the parent is copied into
		// the first int of e.
		if (_Parent != ((void*)0))
		{
			*(int*)e = *(int*)_Parent;
		}
	}

	/// <summary>
	/// Allocates _Count elements of _Sz bytes. The block must be freed with arm using the same
	/// _Count and _Sz, because arm uses their product to tell whether the aligned layout was used.
	/// </summary>
	internal unsafe static void* arl(uint _Count, uint _Sz, [MarshalAs(UnmanagedType.U1)] bool _Try_aligned_allocation)
	{
		if (_Count == 0U)
		{
			// Zero elements allocate nothing and return null.
			return null;
		}
		// Checks for overflow before multiplying: with _Sz = 8, any _Count above uint.MaxValue / 8
		// = 536870911 would wrap, so cpi is called instead.
		if (uint.MaxValue / _Sz < _Count)
		{
			cpi();
		}
		uint num = _Count * _Sz;
		void* result;
		// Only requests of at least 4096 bytes take the aligned path, and only when the caller
		// asks for it.
		if (_Try_aligned_allocation && num >= 4096U)
		{
			// The 35 extra bytes cover up to 31 bytes of rounding to a 32-byte boundary plus 4
			// bytes that store the original pointer just below the returned address.
			uint num2 = num + 35U;
			// If adding 35 wrapped around, the sum is not larger than num, and cpi is called.
			if (num2 <= num)
			{
				cpi();
			}
			void* ptr = @new(num2);
			if (ptr == null)
			{
				_invalid_parameter_noinfo_noreturn();
			}
			// Rounds ptr + 35 down to a multiple of 32, which leaves 4 to 35 bytes in front. For
			// ptr = 4096 this gives 4131 rounded to 4128, and 4096 is stored in the int at 4124.
			uint num3 = (uint)ptr + 35U & 4294967264U;
			*(int*)((byte*)((void*)num3) - 4) = (int)((uint)ptr);
			result = (void*)num3;
		}
		else
		{
			// Smaller requests, or those without aligned allocation, get a plain block with no
			// stored header.
			result = @new(num);
			if (result == null)
			{
				_invalid_parameter_noinfo_noreturn();
			}
		}
		return result;
	}

	/// <summary>
	/// Frees a block from arl; _Count and _Sz must match the allocation so the product selects the
	/// same path.
	/// </summary>
	internal unsafe static void arm(void* _Ptr, uint _Count, uint _Sz)
	{
		if (_Count > uint.MaxValue / _Sz)
		{
			_invalid_parameter_noinfo_noreturn();
		}
		// A block of 4096 bytes or more came from the aligned path, so the real start is read from
		// the int just before _Ptr.
		if (_Count * _Sz >= 4096U)
		{
			// The address must be a multiple of 32, as arl produces.
			if (((uint)((ulong)_Ptr) & 31U) != 0U)
			{
				_invalid_parameter_noinfo_noreturn();
			}
			uint num = (uint)(*(int*)((byte*)_Ptr - 4));
			// The stored start must lie below _Ptr, since arl always places the returned address
			// after it.
			if (!(num < (uint)_Ptr))
			{
				_invalid_parameter_noinfo_noreturn();
			}
			// The gap must be 4 to 35 bytes, the only range arl can produce; in the 4128 and 4096
			// example it is 32.
			uint num2 = (uint)((int)((byte*)_Ptr - num));
			if (4U > num2)
			{
				_invalid_parameter_noinfo_noreturn();
			}
			if (num2 > 35U)
			{
				_invalid_parameter_noinfo_noreturn();
			}
			// delete then receives the address that @new returned, not the aligned one.
			_Ptr = (void*)((ulong)num);
		}
		delete(_Ptr);
	}

	[SpecialName]
	internal unsafe static bq* arn(bq* e, bq* param1)
	{
		return e;
	}

	internal unsafe static void asi(dw* e)
	{
	}

	internal unsafe static void asj(ea* e)
	{
	}

	internal unsafe static void ask(ee* e)
	{
	}

	internal unsafe static void asl(ee._Bxty* e)
	{
	}

	/// <summary>
	/// e and param2 are ignored; the result is simply s.
	/// </summary>
	internal unsafe static ej* asm(ej* e, ej* s, _Nil param2)
	{
		return s;
	}

	internal unsafe static uint* asn(dw* e)
	{
		// Returns the address of the uint at byte offset 16 of e; cua returns the same address,
		// and asw the one at offset 20.
		return (uint*)((byte*)e + 16);
	}

	internal unsafe static ej* aso(dw* e)
	{
		// Reinterprets e as ej at the same address without moving it; cub, ass and cud do the
		// same.
		return (ej*)e;
	}

	internal unsafe static ej* cub(dw* e)
	{
		return (ej*)e;
	}

	internal unsafe static ej* ass(ea* e)
	{
		return (ej*)e;
	}

	internal unsafe static ej* cud(ea* e)
	{
		return (ej*)e;
	}

	internal unsafe static ey* asu(ey* e, ey* _Al)
	{
		return e;
	}

	/// <summary>
	/// Frees through arm with element size 1, so _Count must equal the count given to atn or atp
	/// for this buffer; only then does arm choose the same layout.
	/// </summary>
	internal unsafe static void asv(ej* e, sbyte* _Ptr, uint _Count)
	{
		arm((void*)_Ptr, _Count, 1U);
	}

	internal unsafe static uint* asw(dw* e)
	{
		return (uint*)((byte*)e + 20);
	}

	internal unsafe static uint* cua(dw* e)
	{
		return (uint*)((byte*)e + 16);
	}

	internal unsafe static ee._Bxty* asx(dw* e)
	{
		return (ee._Bxty*)e;
	}

	internal unsafe static ee* asy(dw* e)
	{
		return (ee*)e;
	}

	internal unsafe static ee* cuf(dw* e)
	{
		return (ee*)e;
	}

	internal unsafe static uint atd(br* e, uint _Off, uint _Size)
	{
		// Caps _Size at what remains after _Off in the count held at offset 16. With 10 there and
		// _Off = 4, _Size 9 gives 6 and _Size 3 stays 3.
		uint num = (uint)(*(int*)((byte*)e + 16)) - _Off;
		uint result;
		if (_Size > num)
		{
			result = num;
		}
		else
		{
			result = _Size;
		}
		return result;
	}

	internal unsafe static ee* atf(ea* e)
	{
		return (ee*)e;
	}

	internal unsafe static ee* cug(ea* e)
	{
		return (ee*)e;
	}

	internal unsafe static uint ati(br* e)
	{
		return 4294967294U;
	}

	[SpecialName]
	internal unsafe static ez* atj(ez* e, ez* param1)
	{
		return e;
	}

	internal unsafe static void atk(ey* e, sbyte* _Ptr, uint _Count)
	{
		arm((void*)_Ptr, _Count, 1U);
	}

	[SpecialName]
	internal unsafe static ey* atl(ey* e, ey* param1)
	{
		return e;
	}

	internal unsafe static uint atm(ej* e, _Nil param2)
	{
		// Returns uint.MaxValue whatever is passed; ato and atq do the same.
		return uint.MaxValue;
	}

	internal unsafe static sbyte* atn(ej* e, uint _Count)
	{
		// Passes true for aligned allocation, so requests of 4096 bytes or more get the header
		// layout that asv and atk undo through arm.
		return (sbyte*)arl(_Count, 1U, true);
	}

	internal unsafe static uint ato(ey* _Al)
	{
		return uint.MaxValue;
	}

	internal unsafe static sbyte* atp(ey* e, uint _Count)
	{
		return (sbyte*)arl(_Count, 1U, true);
	}

	internal unsafe static uint atq(ey* e)
	{
		return uint.MaxValue;
	}

	internal unsafe static ej* atr(ej* _Arg)
	{
		return _Arg;
	}

	internal unsafe static ej* att(ej* e, ey* _Right)
	{
		return e;
	}

	internal unsafe static sbyte** atu(sbyte** _Val)
	{
		return _Val;
	}

	internal unsafe static void atv(ej* e, sbyte** _Ptr)
	{
	}

	internal unsafe static sbyte* atw(sbyte* _Ptr)
	{
		return _Ptr;
	}

	internal unsafe static void atx(ej* e, sbyte** _Ptr, sbyte** s)
	{
		// A null _Ptr writes nothing; otherwise the first int of s is copied into the slot _Ptr
		// points to. aug and auj follow the same rule.
		if (_Ptr != null)
		{
			*(int*)_Ptr = *(int*)s;
		}
	}

	internal unsafe static ee._Bxty* aua(ee._Bxty* e)
	{
		return e;
	}

	internal unsafe static ej* aub(ej* _Arg)
	{
		return _Arg;
	}

	internal unsafe static ey* aud(ey* _Arg)
	{
		return _Arg;
	}

	internal unsafe static void aue(ey* _Al, sbyte** _Ptr)
	{
	}

	internal unsafe static sbyte** auf(sbyte** _Arg)
	{
		return _Arg;
	}

	internal unsafe static void aug(ey* _Al, sbyte** _Ptr, sbyte** e)
	{
		if (_Ptr != null)
		{
			*(int*)_Ptr = *(int*)e;
		}
	}

	internal unsafe static ej* auh(ej* e, ej* _Right)
	{
		return e;
	}

	internal unsafe static void aui(ey* e, sbyte** _Ptr)
	{
	}

	internal unsafe static void auj(ey* e, sbyte** _Ptr, sbyte** s)
	{
		if (_Ptr != null)
		{
			*(int*)_Ptr = *(int*)s;
		}
	}

	internal unsafe static char* wmemmove(char* _S1, char* _S2, uint _N)
	{
		// _N counts wide chars; shifting left by 1 turns it into bytes, because each char is 2
		// bytes, so 5 chars move 10 bytes.
		return (char*)memmove((void*)_S1, (void*)_S2, (_N) << 1);
	}

	internal unsafe static uint auk(char* _First)
	{
		char* ptr;
		uint result;
		// An empty string returns 0 without scanning.
		if (*_First == '\0')
		{
			result = 0U;
		}
		else
		{
			ptr = _First;
			do
			{
				ptr += 1;
			}
			while (*ptr != '\0');
			// Halves the byte distance from start to terminator to get a char count: a two-char
			// string ends 4 bytes in, giving 2.
			result = (uint)(((int)((byte*)ptr - (byte*)_First)) >> 1);
		}
		return result;
	}

	internal unsafe static char* aum(char* _First1, char* _First2, uint _Count)
	{
		char* result;
		// Same zero-count shortcut as arf, but counts are in 2-byte chars and are doubled before
		// memmove.
		if (_Count == 0U)
		{
			result = _First1;
		}
		else
		{
			result = (char*)memmove((void*)_First1, (void*)_First2, (_Count) << 1);
		}
		return result;
	}

	internal unsafe static void aun(char* _Left, char* _Right)
	{
		*_Left = *_Right;
	}

	internal unsafe static void auo(_Container_base0* e)
	{
	}

	/// <summary>
	/// Sets the byte at offset 0 to 1 and the four ints at offsets 4 to 16 to -1; avg writes the
	/// same values into Options at those offsets.
	/// </summary>
	internal unsafe static void FlowSshC_Options_Initialize(_FlowSshC_Options* options)
	{
		*(sbyte*)options = 1;
		*(int*)((byte*)options + 4) = -1;
		*(int*)((byte*)options + 8) = -1;
		*(int*)((byte*)options + 12) = -1;
		*(int*)((byte*)options + 16) = -1;
	}

	/// <summary>
	/// Zeroes four consecutive ints, 16 bytes in all.
	/// </summary>
	internal unsafe static void FlowSshC_Options2_Initialize(_FlowSshC_Options2* options2)
	{
		*(int*)options2 = 0;
		*(int*)((byte*)options2 + 4) = 0;
		*(int*)((byte*)options2 + 8) = 0;
		*(int*)((byte*)options2 + 12) = 0;
	}

	internal unsafe static char* auq(FlowSshCpp.Exception* e)
	{
		// The int at offset 16 is read and turned into a wide-char pointer.
		return (char*)(*(int*)((byte*)e + 16));
	}

	internal unsafe static void aur(Data* e)
	{
		btd(e, 0U);
	}

	internal unsafe static byte* aus(Data* e)
	{
		// Reads the int at offset 12 as a byte pointer; aut reads the int at offset 16 as a
		// length.
		return (byte*)(*(int*)((byte*)e + 12));
	}

	internal unsafe static uint aut(Data* e)
	{
		return (uint)(*(int*)((byte*)e + 16));
	}

	internal unsafe static void auv(ProgressHandler* e)
	{
	}

	internal unsafe static void auw(ProgressHandler* e, uint param1)
	{
	}

	internal unsafe static void aux(ProgressHandler* e)
	{
	}

	internal unsafe static void auy(ProgressHandler* e, uint param1, wstring* param2)
	{
	}

	/// <summary>
	/// Writes default bytes one by one; offsets 5 to 7 are not written, and the ints at 8, 12 and
	/// 16 are zeroed.
	/// </summary>
	internal unsafe static KeyExchangeAlgs* avb(KeyExchangeAlgs* e)
	{
		*(sbyte*)e = 1;
		*((byte*)e + 1L) = 1;
		*((byte*)e + 2L) = 1;
		*((byte*)e + 3L) = 1;
		*((byte*)e + 4L) = 1;
		*(int*)((byte*)e + 8) = 0;
		*(int*)((byte*)e + 12) = 0;
		*(int*)((byte*)e + 16) = 0;
		*((byte*)e + 20L) = 1;
		*((byte*)e + 21L) = 1;
		*((byte*)e + 22L) = 1;
		*((byte*)e + 23L) = 0;
		*((byte*)e + 24L) = 0;
		*((byte*)e + 25L) = 1;
		*((byte*)e + 26L) = 0;
		return e;
	}

	internal unsafe static HostKeyAlgs* avc(HostKeyAlgs* e)
	{
		*(sbyte*)e = 1;
		*((byte*)e + 1L) = 1;
		*((byte*)e + 2L) = 1;
		*((byte*)e + 3L) = 1;
		*((byte*)e + 4L) = 1;
		*((byte*)e + 5L) = 1;
		*((byte*)e + 6L) = 1;
		*((byte*)e + 7L) = 1;
		*((byte*)e + 8L) = 1;
		return e;
	}

	/// <summary>
	/// Writes offsets 0 to 10; only offsets 1 to 5 are set to 1.
	/// </summary>
	internal unsafe static EncryptionAlgs* avd(EncryptionAlgs* e)
	{
		*((byte*)e + 5L) = 1;
		*((byte*)e + 4L) = 1;
		*((byte*)e + 3L) = 1;
		*((byte*)e + 2L) = 1;
		*((byte*)e + 1L) = 1;
		*((byte*)e + 10L) = 0;
		*((byte*)e + 9L) = 0;
		*((byte*)e + 8L) = 0;
		*((byte*)e + 7L) = 0;
		*((byte*)e + 6L) = 0;
		*(sbyte*)e = 0;
		return e;
	}

	/// <summary>
	/// Only offsets 3 and 4 become 1; offsets 0, 1, 2 and 5 are cleared.
	/// </summary>
	internal unsafe static MacAlgs* ave(MacAlgs* e)
	{
		*((byte*)e + 1L) = 0;
		*(sbyte*)e = 0;
		*((byte*)e + 4L) = 1;
		*((byte*)e + 3L) = 1;
		*((byte*)e + 5L) = 0;
		*((byte*)e + 2L) = 0;
		return e;
	}

	internal unsafe static CompressionAlgs* avf(CompressionAlgs* e)
	{
		*((byte*)e + 1L) = 0;
		*(sbyte*)e = 1;
		return e;
	}

	/// <summary>
	/// Clears byte 36, then writes the same first five fields as FlowSshC_Options_Initialize and
	/// the same four zero ints from offset 20 that FlowSshC_Options2_Initialize writes at its
	/// start.
	/// </summary>
	internal unsafe static Options* avg(Options* e)
	{
		*((byte*)e + 36L) = 0;
		*(sbyte*)e = 1;
		*(int*)((byte*)e + 4) = -1;
		*(int*)((byte*)e + 8) = -1;
		*(int*)((byte*)e + 12) = -1;
		*(int*)((byte*)e + 16) = -1;
		*(int*)((byte*)e + 20) = 0;
		*(int*)((byte*)e + 20 + 4) = 0;
		*(int*)((byte*)e + 20 + 8) = 0;
		*(int*)((byte*)e + 20 + 12) = 0;
		return e;
	}

	internal unsafe static void avi(ForwardingHandler* e)
	{
	}

	internal unsafe static void avj(ForwardingHandler* e, uint param1)
	{
	}

	internal unsafe static void avk(ForwardingHandler* e, ForwardingErr* param1)
	{
	}

	/// <summary>
	/// Reads the int at offset 8 of the Client and passes it with port to FlowSshC_Client_SetPort.
	/// </summary>
	internal unsafe static void avp(Client* e, uint port)
	{
		FlowSshC_Client_SetPort(*(int*)((byte*)e + 8), port);
	}

	internal unsafe static void avq(Client* e, wstring* param1)
	{
	}

	/// <summary>
	/// Passes param1 to bhd with 0 before returning false, whereas avt and avu only return false.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool avr(Client* e, cf* param1)
	{
		bhd((eg*)param1, 0);
		return false;
	}

	internal unsafe static void avs(Client* e, ulong param1, [MarshalAs(UnmanagedType.U1)] bool param2, wstring* param3, wstring* param4, wstring* param5, wstring* param6)
	{
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool avt(Client* e, Client.FurtherAuth* param1)
	{
		return false;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool avu(Client* e, Client.PasswordChange* param1)
	{
		return false;
	}

	internal unsafe static void avv(Client* e, wstring* param1)
	{
	}

	internal unsafe static void avw(Client* e, uint param1)
	{
	}

	/// <summary>
	/// Like avr: param2 is ignored, param1 goes to bhd with 0, and the result is false.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool avx(Client* e, cf* param1, [MarshalAs(UnmanagedType.U1)] bool param2)
	{
		bhd((eg*)param1, 0);
		return false;
	}

	internal unsafe static void avy(Client* e, il* param1)
	{
	}

	internal unsafe static void avz(Client* e, uint param1, wstring* param2)
	{
	}

	internal unsafe static void awb(MainBase* e)
	{
		bsy((RefCountable*)e);
	}

	internal unsafe static void awc(cf* e)
	{
		bhd((eg*)e, 0);
	}

	internal unsafe static void awe(ReceiveHandler* e)
	{
	}

	internal unsafe static void awf(ReceiveHandler* e, [MarshalAs(UnmanagedType.U1)] bool param1, byte* param2, uint param3, [MarshalAs(UnmanagedType.U1)] bool param4)
	{
	}

	internal unsafe static void awg(ReceiveHandler* e)
	{
	}

	internal unsafe static void awk(ClientSessionChannel* e, _FlowSshC_ExitStatus* param1)
	{
	}

	internal unsafe static void awl(ClientSessionChannel* e, ClientSessionChannel.ExitSignal* param1)
	{
	}

	internal unsafe static void awm(ClientSessionChannel* e)
	{
	}

	internal unsafe static void awr(RealPathHandler* e)
	{
	}

	internal unsafe static void aws(RealPathHandler* e, wstring* param1)
	{
	}

	internal unsafe static void awt(RealPathHandler* e, SftpErr* param1)
	{
	}

	internal unsafe static void awy(StatHandler* e)
	{
	}

	internal unsafe static void awz(StatHandler* e, FileAttrs* param1)
	{
	}

	internal unsafe static void axa(StatHandler* e, SftpErr* param1)
	{
	}

	internal unsafe static void axe(SftpHandler* e)
	{
	}

	internal unsafe static void axf(SftpHandler* e)
	{
	}

	internal unsafe static void axg(SftpHandler* e, SftpErr* param1)
	{
	}

	internal unsafe static void axk(ListHandler* e)
	{
	}

	internal unsafe static void axl(ListHandler* e, ListErr* param1)
	{
	}

	internal unsafe static void axq(TransferHandler* e)
	{
	}

	/// <summary>
	/// Returns true whatever the arguments are.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool axr(TransferHandler* e, [MarshalAs(UnmanagedType.U1)] bool param1, _FlowSshC_TransferStat* param2)
	{
		return true;
	}

	internal unsafe static void axs(TransferHandler* e, TransferErr* param1)
	{
	}

	internal unsafe static void axx(ClientSftpChannel* e, uint param1)
	{
	}

	internal unsafe static void axy(ClientSftpChannel* e)
	{
	}

	/// <summary>
	/// Calls bed on the member at byte offset 80; the following handler methods do the same, each
	/// with its own offset and function, from 72 up to 224.
	/// </summary>
	internal unsafe static void ayf(Zennonia.FlowSshNet.ProgressHandlerCpp* e)
	{
		bed((Zennonia.FlowSshNet.lb*)((byte*)e + 80));
	}

	internal unsafe static void ayk(Zennonia.FlowSshNet.ForwardingHandlerCpp* e)
	{
		bdy((Zennonia.FlowSshNet.kz*)((byte*)e + 104));
	}

	internal unsafe static void ayt(Zennonia.FlowSshNet.ReceiveHandlerCpp* e)
	{
		bdr((Zennonia.FlowSshNet.kw*)((byte*)e + 72));
	}

	internal unsafe static void azc(Zennonia.FlowSshNet.RealPathHandlerCpp* e)
	{
		bdk((Zennonia.FlowSshNet.kt*)((byte*)e + 100));
	}

	internal unsafe static void azh(Zennonia.FlowSshNet.StatHandlerCpp* e)
	{
		bdf((Zennonia.FlowSshNet.kr*)((byte*)e + 224));
	}

	internal unsafe static void azm(Zennonia.FlowSshNet.SftpHandlerCpp* e)
	{
		bda((Zennonia.FlowSshNet.kp*)((byte*)e + 76));
	}

	internal unsafe static void azr(Zennonia.FlowSshNet.ListHandlerCpp* e)
	{
		bcv((Zennonia.FlowSshNet.kn*)((byte*)e + 92));
	}

	internal unsafe static void azw(Zennonia.FlowSshNet.TransferHandlerCpp* e)
	{
		bcq((Zennonia.FlowSshNet.kl*)((byte*)e + 120));
	}

	/// <summary>
	/// bad and the one-line methods after it cast their pointer and pass it with 0 to a matching
	/// function; several pairs share a target, such as bbh and bbi both calling bfc.
	/// </summary>
	internal unsafe static void bad(jk* e)
	{
		bgf((ly*)e, 0);
	}

	/// <summary>
	/// Reads aaf, passes it to bwu, then to FlowSshC_Initialize with 0; baf repeats these steps and
	/// returns e unchanged.
	/// </summary>
	internal unsafe static void bae()
	{
		int num;
		num = aaf;
		bwu(num);
		FlowSshC_Initialize(num, 0);
	}

	internal unsafe static Zennonia.FlowSshNet.ErrorHandler* baf(Zennonia.FlowSshNet.ErrorHandler* e)
	{
		int num;
		num = aaf;
		bwu(num);
		FlowSshC_Initialize(num, 0);
		return e;
	}

	/// <summary>
	/// Only flags equal to 1 throws; any other value is reported as an event with a prefixed
	/// message, and control returns to the native caller.
	/// </summary>
	internal unsafe static void bag(void* param0, uint flags, char* desc)
	{
		// desc is converted once, so both branches use the same text.
		string text = Zennonia.FlowSshNet.Helper.WCharToNetStr(desc);
		if (flags == 1U)
		{
			throw new Zennonia.FlowSshNet.Exception(text);
		}
		text = "Internal FlowSshC/FlowSshCpp exception: " + text;
		Zennonia.FlowSshNet.SshNet.Raise_OnExceptionInEvent(null, true, new System.Exception(text));
	}

	internal unsafe static void bah(ix* e)
	{
		bgd((lx*)e, 0);
	}

	internal unsafe static void bai(iy* e)
	{
		bgc((lw*)e, 0);
	}

	internal unsafe static void bar(iz* e)
	{
		bga((lv*)e, 0);
	}

	internal unsafe static void bas(jl* e)
	{
		bfz((lu*)e, 0);
	}

	internal unsafe static void bat(ja* e)
	{
		bfx((lt*)e, 0);
	}

	internal unsafe static void bau(jb* e)
	{
		bfv((ls*)e, 0);
	}

	internal unsafe static void bav(fw* e)
	{
		bhb((lz*)e, 0);
	}

	internal unsafe static void baw(jc* e)
	{
		bft((lr*)e, 0);
	}

	internal unsafe static void bax(jd* e)
	{
		bfr((lq*)e, 0);
	}

	internal unsafe static void bay(je* e)
	{
		bfp((lp*)e, 0);
	}

	internal unsafe static void baz(jf* e)
	{
		bfn((lo*)e, 0);
	}

	internal unsafe static void bba(jg* e)
	{
		bfl((ln*)e, 0);
	}

	internal unsafe static void bbb(jh* e)
	{
		bfj((lm*)e, 0);
	}

	internal unsafe static void bbc(jm* e)
	{
		bfi((ll*)e, 0);
	}

	internal unsafe static void bbd(jn* e)
	{
		bfh((lk*)e, 0);
	}

	internal unsafe static void bbe(jo* e)
	{
		bfg((lj*)e, 0);
	}

	internal unsafe static void bbf(jp* e)
	{
		bff((li*)e, 0);
	}

	internal unsafe static void bbg(jq* e)
	{
		bfe((lh*)e, 0);
	}

	internal unsafe static void bbh(ji* e)
	{
		bfc((lg*)e, 0);
	}

	internal unsafe static void bbi(jr* e)
	{
		bfc((lg*)e, 0);
	}

	internal unsafe static void bbj(js* e)
	{
		bfe((lh*)e, 0);
	}

	internal unsafe static void bbk(jt* e)
	{
		bff((li*)e, 0);
	}

	internal unsafe static void bbl(ju* e)
	{
		bfg((lj*)e, 0);
	}

	internal unsafe static void bbm(jv* e)
	{
		bfh((lk*)e, 0);
	}

	internal unsafe static void bbn(jw* e)
	{
		bfi((ll*)e, 0);
	}

	internal unsafe static void bbo(jx* e)
	{
		bfj((lm*)e, 0);
	}

	internal unsafe static void bbp(jy* e)
	{
		bfl((ln*)e, 0);
	}

	internal unsafe static void bbq(jz* e)
	{
		bfn((lo*)e, 0);
	}

	internal unsafe static void bbr(ka* e)
	{
		bfp((lp*)e, 0);
	}

	internal unsafe static void bbs(kb* e)
	{
		bfr((lq*)e, 0);
	}

	internal unsafe static void bbt(kc* e)
	{
		bft((lr*)e, 0);
	}

	internal unsafe static void bbu(kd* e)
	{
		bfv((ls*)e, 0);
	}

	internal unsafe static void bbv(ke* e)
	{
		bfx((lt*)e, 0);
	}

	internal unsafe static void bbw(kf* e)
	{
		bfz((lu*)e, 0);
	}

	internal unsafe static void bbx(kg* e)
	{
		bga((lv*)e, 0);
	}

	internal unsafe static void bby(kh* e)
	{
		bgd((lx*)e, 0);
	}

	internal unsafe static void bbz(ki* e)
	{
		bgf((ly*)e, 0);
	}

	/// <summary>
	/// Zeroes the first int of e, then passes e and sp to bmn; each constructor below repeats this
	/// order with its own function.
	/// </summary>
	[SpecialName]
	internal unsafe static ji* bca(ji* e, ji* sp)
	{
		*(int*)e = 0;
		bmn((lg*)e, (lg*)sp);
		return e;
	}

	/// <summary>
	/// This overload takes a raw ClientSftpChannelCpp pointer instead of another ji and passes it
	/// to bfc after zeroing e.
	/// </summary>
	internal unsafe static ji* bca(ji* e, Zennonia.FlowSshNet.ClientSftpChannelCpp* ptr)
	{
		*(int*)e = 0;
		bfc((lg*)e, ptr);
		return e;
	}

	[SpecialName]
	internal unsafe static jh* bcb(jh* e, jh* sp)
	{
		*(int*)e = 0;
		bmo((lm*)e, (lm*)sp);
		return e;
	}

	internal unsafe static jh* bcb(jh* e, Zennonia.FlowSshNet.TransferHandlerCpp* ptr)
	{
		*(int*)e = 0;
		bfj((lm*)e, ptr);
		return e;
	}

	[SpecialName]
	internal unsafe static jg* bcc(jg* e, jg* sp)
	{
		*(int*)e = 0;
		bmp((ln*)e, (ln*)sp);
		return e;
	}

	internal unsafe static jg* bcc(jg* e, Zennonia.FlowSshNet.ListHandlerCpp* ptr)
	{
		*(int*)e = 0;
		bfl((ln*)e, ptr);
		return e;
	}

	[SpecialName]
	internal unsafe static jf* bcd(jf* e, jf* sp)
	{
		*(int*)e = 0;
		bmq((lo*)e, (lo*)sp);
		return e;
	}

	internal unsafe static jf* bcd(jf* e, Zennonia.FlowSshNet.SftpHandlerCpp* ptr)
	{
		*(int*)e = 0;
		bfn((lo*)e, ptr);
		return e;
	}

	[SpecialName]
	internal unsafe static je* bce(je* e, je* sp)
	{
		*(int*)e = 0;
		bmr((lp*)e, (lp*)sp);
		return e;
	}

	internal unsafe static je* bce(je* e, Zennonia.FlowSshNet.StatHandlerCpp* ptr)
	{
		*(int*)e = 0;
		bfp((lp*)e, ptr);
		return e;
	}

	[SpecialName]
	internal unsafe static jd* bcf(jd* e, jd* sp)
	{
		*(int*)e = 0;
		bms((lq*)e, (lq*)sp);
		return e;
	}

	internal unsafe static jd* bcf(jd* e, Zennonia.FlowSshNet.RealPathHandlerCpp* ptr)
	{
		*(int*)e = 0;
		bfr((lq*)e, ptr);
		return e;
	}

	[SpecialName]
	internal unsafe static jc* bcg(jc* e, jc* sp)
	{
		*(int*)e = 0;
		bmt((lr*)e, (lr*)sp);
		return e;
	}

	internal unsafe static jc* bcg(jc* e, Zennonia.FlowSshNet.ClientSessionChannelCpp* ptr)
	{
		*(int*)e = 0;
		bft((lr*)e, ptr);
		return e;
	}

	[SpecialName]
	internal unsafe static jb* bch(jb* e, jb* sp)
	{
		*(int*)e = 0;
		bmu((ls*)e, (ls*)sp);
		return e;
	}
}
