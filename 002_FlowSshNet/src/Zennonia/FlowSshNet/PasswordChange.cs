using FlowSshCpp;
using std;
using System.Runtime.ExceptionServices;



namespace Zennonia.FlowSshNet
{
	/// <summary>
	/// Further authentication challenge for password change.
	/// </summary>

	public sealed class PasswordChange
	{

		private volatile unsafe FlowSshCpp.Client.PasswordChange* m_flowSshCpp;


		internal unsafe PasswordChange(FlowSshCpp.Client.PasswordChange* flowCpp)
		{
			m_flowSshCpp = flowCpp;
		}

		/// <summary>
		/// The native request lives only while the event is raised.
		/// </summary>
		internal unsafe void ResetFlowSshCpp()
		{
			m_flowSshCpp = null;
		}
	}
}
