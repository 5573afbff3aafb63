using FlowSshCpp;
using std;
using System.Runtime.ExceptionServices;



namespace Zennonia.FlowSshNet
{
	/// <summary>
	///  This structure describes a port forwarding rule.
	/// </summary>

	public class ForwardingRuleRef
	{

		/// <summary>
		///  if true, an incoming connection on the listening port on the client machine is accepted and tunneled to another computer's (the server's) listening port. If false, an incoming connection on the listening port on the server machine is accepted and tunneled to another computer's (the client's) listening port.
		/// </summary>

		public bool ClientToServer;

		/// <summary>
		///  the interface on which the program should listen, for example "127.0.0.1".
		/// </summary>

		public string ListInterface;

		/// <summary>
		///  the port the program should listen on. If Port_UnixSocket, the listening is over a Unix socket.
		/// </summary>

		public uint ListPort;

		/// <summary>
		///  It indicates that the forwarding should happen using a Unix socket.
		/// </summary>

		public const uint Port_UnixSocket = 0xFFFFFFFF;


	}

	/// <summary>
	///  This structure describes a dynamic port forwarding rule where we act as a SOCKS proxy server and tunnel the connections.
	/// </summary>

	public class ProxyForwarding
	{

		/// <summary>
		///  the interface on which the local program should listen, for example "127.0.0.1".
		/// </summary>

		public string ListInterface;

		/// <summary>
		///  the port the local program should listen on.
		/// </summary>

		public uint ListPort;

		/// <summary>
		///  IPv4 address passed to the SOCKS client in response to a BIND request.
		/// </summary>

		public string BindPublicAddressIP4;

		/// <summary>
		///  same as BindPublicAddressIP4, but for IPv6.
		/// </summary>

		public string BindPublicAddressIP6;

		/// <summary>
		///  IPv4 listening interface used for a BIND request.
		/// </summary>

		public string BindListInterfaceIP4;

		/// <summary>
		///  same as BindListInterfaceIP4, but for IPv6.
		/// </summary>

		public string BindListInterfaceIP6;

		public ProxyForwarding()
		{
		}
	}

	/// <summary>
	///  Represents an error from forwarding setup request.
	/// </summary>

	public sealed class ForwardingErr
	{

		/// <summary>
		///  Numeric error code.
		/// </summary>

		public ForwardingErrCode ErrCode;

		/// <summary>
		///  Depending on the ErrCode, this might contain a more detailed error description as communicated by the SSH server. If it's an empty string, consider checking the Desc member.
		/// </summary>

		public string AuxInfo;

		/// <summary>
		///  Human-readable description of the error.
		/// </summary>

		public string Desc;

		internal unsafe ForwardingErr(FlowSshCpp.ForwardingErr* x)
		{
			ErrCode = (ForwardingErrCode) (*((int*) x));
			AuxInfo = Helper.WStrToNetStr((std.wstring*) ((byte*) x + 4));
			Desc = Helper.WStrToNetStr((std.wstring*) ((byte*) x + 28));
		}
	}
}
