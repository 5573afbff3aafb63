using FlowSshCpp;
using std;
using System.Runtime.ExceptionServices;



namespace Zennonia.FlowSshNet
{
	/// <summary>
	/// Further authentication challenge, issued by the server.
	/// </summary>

	public sealed class FurtherAuth
	{

		private volatile unsafe FlowSshCpp.Client.FurtherAuth* m_flowSshCpp;


		internal unsafe FurtherAuth(FlowSshCpp.Client.FurtherAuth* flowCpp)
		{
			m_flowSshCpp = flowCpp;
		}

		/// <summary>
		/// Whether the method just tried succeeded but the server asks for another one.
		/// </summary>
		public unsafe bool HavePartialSuccess()
		{
			return m_flowSshCpp->partialSuccess != 0;
		}

		public unsafe bool IsPasswordRemaining()
		{
			return m_flowSshCpp->passwordRemaining != 0;
		}

		public unsafe bool IsPublicKeyRemaining()
		{
			return m_flowSshCpp->publicKeyRemaining != 0;
		}

		/// <summary>
		/// The native challenge lives only while the event is raised.
		/// </summary>
		internal unsafe void ResetFlowSshCpp()
		{
			m_flowSshCpp = null;
		}
	}
}
