using System;
namespace Zennonia.FlowSshNet
{
/// <summary>
/// Base class of the objects that tasks run on and handlers report about: clients, channels and keys.
/// </summary>
public abstract class MainBase
{
// Release members for the Dispose methods. A channel or a key holds no native object in this
// build, so there is nothing to release.
internal void DisposeLogic()
{
}
internal void DisposeSafecriticalLogic()
{
}
internal void ReleaseKeypair()
{
}
internal void ReleasePublicKey()
{
}
}//MainBase
}//Zennonia.FlowSshNet
