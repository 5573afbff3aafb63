/*
 * Holds the SSH algorithm choices and connection options as public fields, with defaults set in
 * each constructor. Each ToFlowCpp copies those fields into a native struct that the caller
 * supplies, writing at fixed byte or int offsets, and returns the same pointer. The key exchange,
 * host key, encryption and options converters first run a Module1 init routine on the struct, so
 * any bytes they skip keep whatever that routine set. The MAC and compression converters make no
 * such call and write only their own bytes.
 */
using FlowSshCpp;
using std;
using System.Runtime.ExceptionServices;



namespace Zennonia.FlowSshNet
{
	/// <summary>
	/// This class corresponds to the "Key exchange algorithms" list
	/// in the SSH client GUI configuration dialog.
	/// </summary>

	public sealed class KeyExchangeAlgs
	{
		/// <summary>
		/// Each byte field is copied unchanged into one native byte. Nothing limits it to 0 or 1,
		/// so any value a caller sets reaches the native struct.
		/// </summary>
		public byte Curve25519;
		public byte EcdhSecp256k1;
		public byte EcdhNistp512;
		public byte EcdhNistp384;
		public byte EcdhNistp256;
		/// <summary>
		/// These three are written as 32-bit ints after the five leading bytes. A uint above
		/// int.MaxValue keeps its bit pattern and becomes negative once cast to int.
		/// </summary>
		public uint GexBitsMin;
		public uint GexBitsOpt;
		public uint GexBitsMax;
		public byte DhG16Sha512;
		public byte DhG15Sha512;
		public byte DhG14Sha256;
		public byte DhG14Sha1;
		public byte DhG1Sha1;
		public byte DhGexSha256;
		public byte DhGexSha1;




		/// <summary>
		/// The defaults turn on the curve-based groups and the SHA-2 DH groups, and leave the SHA-1
		/// variants at 0.
		/// </summary>
		public KeyExchangeAlgs()
		{
			Curve25519 = 1;
			EcdhSecp256k1 = 1;
			EcdhNistp512 = 1;
			EcdhNistp384 = 1;
			EcdhNistp256 = 1;
			GexBitsMin = 0;
			GexBitsOpt = 0;
			GexBitsMax = 0;
			DhG16Sha512 = 1;
			DhG15Sha512 = 1;
			DhG14Sha256 = 1;
			DhG14Sha1 = 0;
			DhG1Sha1 = 0;
			DhGexSha256 = 1;
			DhGexSha1 = 0;
		}

		/// <summary>
		/// The offsets must match the native layout exactly. For example, int index 2 is byte
		/// offset 8, so GexBitsMin fills bytes 8–11 and GexBitsMax ends at byte 19. The DH flags
		/// then start at byte 20, and bytes 5–7 are not written.
		/// </summary>
		internal unsafe FlowSshCpp.KeyExchangeAlgs* ToFlowCpp(FlowSshCpp.KeyExchangeAlgs* e)
		{
			// This runs before the writes, so bytes not written here keep their initialised values
			// instead of leftover memory.
			Module1.InitKeyExchangeAlgs(e);

			*((byte*) e) = Curve25519;
			*((byte*)e + 1) = EcdhSecp256k1;
			*((byte*)e + 2) = EcdhNistp512;
			*((byte*)e + 3) = EcdhNistp384;
			*((byte*)e + 4) = EcdhNistp256;
			*((int*)e + 2) = (int) GexBitsMin;
			*((int*)e + 3) = (int) GexBitsOpt;
			*((int*)e + 4) = (int) GexBitsMax;
			*((byte*)e + 20) = DhG16Sha512;
			*((byte*)e + 21) = DhG15Sha512;
			*((byte*)e + 22) = DhG14Sha256;
			*((byte*)e + 23) = DhG14Sha1;
			*((byte*)e + 24) = DhG1Sha1;
			*((byte*)e + 25) = DhGexSha256;
			*((byte*)e + 26) = DhGexSha1;
			return e;
		}
	}

	/// <summary>
	/// This class corresponds to the "Host key algorithms" list
	/// in the SSH client GUI configuration dialog.
	/// </summary>

	public sealed class HostKeyAlgs
	{
		public byte RsaSha2_512;
		public byte RsaSha2_256;
		public byte Ed25519;
		public byte EcdsaSecp256k1;
		public byte EcdsaNistp521;
		public byte EcdsaNistp384;
		public byte EcdsaNistp256;
		public byte SshRsa;
		public byte SshDss;




		/// <summary>
		/// Every host key algorithm starts at 1, including SshRsa and SshDss.
		/// </summary>
		public HostKeyAlgs()
		{
			RsaSha2_512 = 1;
			RsaSha2_256 = 1;
			Ed25519 = 1;
			EcdsaSecp256k1 = 1;
			EcdsaNistp521 = 1;
			EcdsaNistp384 = 1;
			EcdsaNistp256 = 1;
			SshRsa = 1;
			SshDss = 1;
		}

		/// <summary>
		/// Nine consecutive bytes from offset 0, in declaration order. RsaSha2_512 is first and
		/// SshDss is at offset 8.
		/// </summary>
		internal unsafe FlowSshCpp.HostKeyAlgs* ToFlowCpp(FlowSshCpp.HostKeyAlgs* e)
		{
			Module1.InitHostKeyAlgs(e);

			*((byte*) e) = RsaSha2_512;
			*((byte*)e + 1) = RsaSha2_256;
			*((byte*)e + 2) = Ed25519;
			*((byte*)e + 3) = EcdsaSecp256k1;
			*((byte*)e + 4) = EcdsaNistp521;
			*((byte*)e + 5) = EcdsaNistp384;
			*((byte*)e + 6) = EcdsaNistp256;
			*((byte*)e + 7) = SshRsa;
			*((byte*)e + 8) = SshDss;
			return e;
		}
	}

	/// <summary>
	/// This class corresponds to the "Encryption algorithms"
	/// list in the SSH client GUI configuration dialog.
	/// </summary>

	public sealed class EncryptionAlgs
	{
		public byte ChaCha20Poly1305;
		public byte Aes256Gcm;
		public byte Aes128Gcm;
		public byte Aes256Ctr;
		public byte Aes192Ctr;
		public byte Aes128Ctr;
		public byte TripleDesCtr;
		public byte Aes256Cbc;
		public byte Aes192Cbc;
		public byte Aes128Cbc;
		public byte TripleDesCbc;




		/// <summary>
		/// The assignments here are not in declaration order; the native order is set only by the
		/// offsets in ToFlowCpp.
		/// </summary>
		public EncryptionAlgs()
		{
			Aes128Ctr = 1;
			Aes192Ctr = 1;
			Aes256Ctr = 1;
			Aes128Gcm = 1;
			Aes256Gcm = 1;
			TripleDesCbc = 0; // Legacy.
			Aes128Cbc = 0; // Legacy.
			Aes192Cbc = 0; // Legacy.
			Aes256Cbc = 0; // Legacy.
			TripleDesCtr = 0; // Legacy.
			ChaCha20Poly1305 = 0;
		}

		/// <summary>
		/// Eleven bytes from offset 0, in the order the fields are declared. ChaCha20Poly1305 is at
		/// 0 and TripleDesCbc is at 10.
		/// </summary>
		internal unsafe FlowSshCpp.EncryptionAlgs* ToFlowCpp(FlowSshCpp.EncryptionAlgs* e)
		{
			Module1.InitEncryptionAlgs(e);

			*((byte*) e) = ChaCha20Poly1305;
			*((byte*)e + 1) = Aes256Gcm;
			*((byte*)e + 2) = Aes128Gcm;
			*((byte*)e + 3) = Aes256Ctr;
			*((byte*)e + 4) = Aes192Ctr;
			*((byte*)e + 5) = Aes128Ctr;
			*((byte*)e + 6) = TripleDesCtr;
			*((byte*)e + 7) = Aes256Cbc;
			*((byte*)e + 8) = Aes192Cbc;
			*((byte*)e + 9) = Aes128Cbc;
			*((byte*)e + 10) = TripleDesCbc;
			return e;
		}
	}

	/// <summary>
	/// This class corresponds to the "MAC algorithms"
	/// list in the SSH client GUI configuration dialog.
	/// </summary>

	public sealed class MacAlgs
	{
		public byte HmacSha2_256_Etm;
		public byte HmacSha2_512_Etm;
		public byte HmacSha1_Etm;
		public byte HmacSha2_256;
		public byte HmacSha2_512;
		public byte HmacSha1;




		public MacAlgs()
		{
			HmacSha2_512_Etm = 0;
			HmacSha2_256_Etm = 0;
			HmacSha2_512 = 1;
			HmacSha2_256 = 1;
			HmacSha1 = 0; // Legacy.
			HmacSha1_Etm = 0;
		}

		/// <summary>
		/// Six bytes written in declaration order, with the Etm variants at offsets 0–2. No init
		/// call comes first.
		/// </summary>
		internal unsafe FlowSshCpp.MacAlgs* ToFlowCpp(FlowSshCpp.MacAlgs* e)
		{
			*((byte*) e) = HmacSha2_256_Etm;
			*((byte*)e + 1) = HmacSha2_512_Etm;
			*((byte*)e + 2) = HmacSha1_Etm;
			*((byte*)e + 3) = HmacSha2_256;
			*((byte*)e + 4) = HmacSha2_512;
			*((byte*)e + 5) = HmacSha1;
			return e;
		}
	}

	/// <summary>
	/// This class corresponds to the "Compression algorithms"
	/// list in the SSH client GUI configuration dialog.
	/// </summary>

	public sealed class CompressionAlgs
	{
		public byte Zlib;
		public byte None;




		public CompressionAlgs()
		{
			Zlib = 0;
			None = 1;
		}

		/// <summary>
		/// The native layout puts None at offset 0 and Zlib at offset 1, which is the reverse of
		/// the field declarations. Swapping these two writes would swap the two settings.
		/// </summary>
		internal unsafe FlowSshCpp.CompressionAlgs* ToFlowCpp(FlowSshCpp.CompressionAlgs* e)
		{
			*((byte*)e + 1) = Zlib;
			*((byte*) e) = None;
			return e;
		}
	}

	/// <summary>
	/// Algorithm settings for SshNet.
	/// </summary>

	public sealed class Options
	{
		public bool StartKeyReExchange;
		public int SendBasedKeepAliveTimeoutMs;
		public int RecvBasedKeepAliveTimeoutMs;
		public int RecvBasedKeepAliveRelaxedTimeoutMs;
		public int RecvBasedUnresponsivenessTimeoutMs;
		public Elevation Elevation;
		public SendExtInfo SendExtInfo;
		public NoFlowControl NoFlowControl;
		public GlobalRequests GlobalRequests;
		public bool RequireStrictKex;




		/// <summary>
		/// The four timeouts default to -1, which is passed to the native struct unchanged.
		/// </summary>
		public Options()
		{
			StartKeyReExchange = true;
			SendBasedKeepAliveTimeoutMs = -1;
			RecvBasedKeepAliveTimeoutMs = -1;
			RecvBasedKeepAliveRelaxedTimeoutMs = -1;
			RecvBasedUnresponsivenessTimeoutMs = -1;
			this.Elevation = Zennonia.FlowSshNet.Elevation.Default;
			this.SendExtInfo = Zennonia.FlowSshNet.SendExtInfo.Default;
			this.NoFlowControl = Zennonia.FlowSshNet.NoFlowControl.Unsupported;
			this.GlobalRequests = Zennonia.FlowSshNet.GlobalRequests.AutoDetect;
			RequireStrictKex = false;
		}

		/// <summary>
		/// Mixed layout: StartKeyReExchange is a bool at byte 0. Int indexes 1–8 cover bytes 4–35,
		/// holding the four timeouts and then the four enums cast to int. RequireStrictKex is a
		/// bool at byte 36, right after GlobalRequests ends at byte 35.
		/// </summary>
		internal unsafe FlowSshCpp.Options* ToFlowCpp(FlowSshCpp.Options* e)
		{
			Module1.InitOptions(e);

			*((bool*) e) = StartKeyReExchange;
			*((int*)e + 1) = SendBasedKeepAliveTimeoutMs;
			*((int*)e + 2) = RecvBasedKeepAliveTimeoutMs;
			*((int*)e + 3) = RecvBasedKeepAliveRelaxedTimeoutMs;
			*((int*)e + 4) = RecvBasedUnresponsivenessTimeoutMs;
			*((int*)e + 5) = (int) this.Elevation;
			*((int*)e + 6) = (int) this.SendExtInfo;
			*((int*)e + 7) = (int) this.NoFlowControl;
			*((int*)e + 8) = (int) this.GlobalRequests;
			*((bool*)((byte*)e + 36)) = RequireStrictKex;
			return e;
		}
	}
}
