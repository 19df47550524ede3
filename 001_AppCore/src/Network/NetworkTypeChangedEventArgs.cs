using System;

namespace AppCore.Network
{
    /// <summary>
    /// Carries the network type that is current after the change.
    /// </summary>
    public class NetworkTypeChangedEventArgs : EventArgs
    {
        public NetworkTypeChangedEventArgs(NetworkType networkType)
        {
            NetworkType = networkType;
        }

        public NetworkType NetworkType { get; }
    }
}
