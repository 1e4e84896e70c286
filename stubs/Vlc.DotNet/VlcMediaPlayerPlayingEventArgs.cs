// Stand-in for the Vlc.DotNet.Core package, which no registry here serves: only the members that
// the connector uses.
using System;

namespace Vlc.DotNet.Core
{
    public sealed class VlcMediaPlayerPlayingEventArgs : EventArgs
    {
    }
}
