using System;
namespace Zennonia.FlowSshNet
{
/// <summary>
/// Events of the library as a whole.
/// </summary>
public static class SshNet
{
/// <summary>
/// Raised when an event handler of any object of the library throws.
/// </summary>
public static event ExceptionInEventEventHandler OnExceptionInEvent;
internal static void Raise_OnExceptionInEvent(object sender, bool fatal, Exception e)
{
	var handler = OnExceptionInEvent;
	if(handler!=null)
		handler(sender, fatal, e);
}
}//SshNet
}//Zennonia.FlowSshNet
