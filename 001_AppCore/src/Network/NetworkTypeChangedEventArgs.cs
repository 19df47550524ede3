using System;

namespace AppCore.Network
{
    /// <summary>
    /// Tells that the network type changed.
    /// </summary>
    public class NetworkTypeChangedEventArgs : EventArgs
    {
    }
}
