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
	}
}
