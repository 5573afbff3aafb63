using FlowSshCpp;
using System;
using std;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;



namespace Zennonia.FlowSshNet
{
	/// <summary>
    ///  Error thrown if the constructor of Keypair fails.
	/// </summary>

    public class DataAllocException : Exception
    {
        internal DataAllocException(string msg) : base(msg) { }
    }

	/// <summary>
	///  Error thrown if loading a keypair fails.
	/// </summary>

    public class KeypairLoadException : Exception {
        internal KeypairLoadException(string msg) : base(msg) {}
    }
	
	/// <summary>
	///  Error thrown if exporting a keypair fails.
	/// </summary>

	public class KeypairExportException : Exception
	{
		internal KeypairExportException(string msg) : base(msg) { }
	}

    /// <summary>
    ///  You don't need to allocate this object yourself. Use CreateNew to generate a new private keypair for use with SshNet.
    /// </summary>
    
	public partial class Keypair : MainBase, IDisposable
	{




		/// <summary>The public part of the keypair, in the SSH wire format.</summary>
		internal byte[] m_publicKey;

		internal Keypair(string alg, uint bitCount)
		{
			m_publicKey = FlowSshC.Keypair_CreateNew(alg, bitCount);
		}

		internal Keypair(byte[] data, string passphrase)
		{
			m_publicKey = FlowSshC.Keypair_CreateFromData(data, passphrase);
		}

		private void Dispose_KeypairOptional()
		{
			ReleaseKeypair();
		}



        /// <summary>
        /// Creates a new keypair.
        /// </summary>
        /// <param name="alg">algorithm to use for the keypair</param>
        /// <param name="bitCount">Size in bits of the generated keypair</param>
        /// <returns>If the keypair can not be created, throws DataAllocException, otherwise the new object.</returns>

		public static Keypair CreateNew(string alg, uint bitCount)
		{
			return new Keypair(alg, bitCount);
		}

        /// <summary>
        /// Loads an exported private or public keypair from a buffer.
        /// </summary>
        /// <param name="data">the buffer to hold the exported key</param>
        /// <param name="passphrase">Passphrase for decryption of the exported keypair.</param>
        /// <returns>If the keypair can not be loaded from the given data, KeypairLoadException is thrown, otherwise the new object.</returns>

		public static Keypair CreateFromData(byte[] data, string passphrase)
        {  
            return new Keypair(data, passphrase);
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
				ReleaseKeypair();
			else
				ReleaseKeypair();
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
		private unsafe FlowSshCpp.Keypair* m_flowSshCpp = null;
		#pragma warning restore

	}
}
