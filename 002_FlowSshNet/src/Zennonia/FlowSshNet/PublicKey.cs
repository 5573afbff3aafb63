using FlowSshCpp;
using System;
using std;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;



namespace Zennonia.FlowSshNet
{
	/// <summary>
	///  Error thrown if PublicKey constructor fails.
	/// </summary>

	public class PublicKeyLoadException : Exception
	{
		internal PublicKeyLoadException(string msg) : base(msg) { }
	}

	/// <summary>
	///  You don't need to allocate this object yourself. Use CreateFromKeypair to get the public part of a (typically private) keypair.
	/// </summary>

	public partial class PublicKey : MainBase, IDisposable
	{




		/// <summary>The key in the SSH wire format, which the fingerprints are taken of.</summary>
		private byte[] m_data;

		internal PublicKey(Keypair keypair)
		{
			m_data = keypair.m_publicKey;
		}

		internal PublicKey(byte[] data)
		{
			m_data = FlowSshC.PublicKey_CreateFromData(data);
		}

		/// <summary>The key that a server sent, in the SSH wire format.</summary>
		internal static PublicKey FromHostKey(byte[] hostKey)
		{
			return new PublicKey { m_data = hostKey };
		}

		private PublicKey()
		{
		}

		/// <summary>
		/// Whether the given key is the same key as this one.
		/// </summary>
		public bool IsEqual(PublicKey publicKey)
		{
			return FlowSshC.PublicKey_IsEqual(m_data, publicKey.m_data);
		}

		/// <summary>
		/// The MD5 fingerprint of the key, as colon-separated hex.
		/// </summary>
		public string GetMd5()
		{
			return FlowSshC.PublicKey_GetMd5(m_data);
		}

		/// <summary>
		/// The SHA-256 fingerprint of the key, in base64 without padding.
		/// </summary>
		public string GetSha256()
		{
			return FlowSshC.PublicKey_GetSha256(m_data);
		}

		/// <summary>
		/// The bubble-babble fingerprint of the key.
		/// </summary>
		public string GetBubbleBabble()
		{
			return FlowSshC.PublicKey_GetBubbleBabble(m_data);
		}

		private void Dispose_PublicKeyOptional()
		{
			ReleasePublicKey();
		}



		/// <summary>
		/// Creates a new public key object by extracting the public part of the given keypair.
		/// </summary>
		/// <param name="keypair">The Keypair to extract the public part of</param>
		/// <returns>If the public key can not be created from the given keypair, throws PublicKeyLoadException, otherwise the new object.</returns>

		public static PublicKey CreateFromKeypair(Keypair keypair)
		{
			return new PublicKey(keypair);
		}

		/// <summary>
		/// Creates a new public key object by importing the given exported public key data.
		/// </summary>
		/// <param name="data">The buffer containing exported data to import</param>
		/// <returns>If the key can not be imported from the data, throws PublicKeyLoadException, otherwise the new object.</returns>

		public static PublicKey CreateFromData(byte[] data)
		{
			return new PublicKey(data);
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
				ReleasePublicKey();
			else
				ReleasePublicKey();
		}

		/// <summary>
		/// Releases resources associated with this object.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		#pragma warning disable
		private unsafe FlowSshCpp.PublicKey* m_flowSshCpp = null;
		#pragma warning restore

	}
}
