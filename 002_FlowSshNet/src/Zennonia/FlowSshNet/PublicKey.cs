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
