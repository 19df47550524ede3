/*
 * Gives the current network type and raises an event when it changes.
 */
using System;

namespace AppCore.Network
{
    public interface IConnectivity
    {
        NetworkType NetworkType { get; }

        event EventHandler<NetworkTypeChangedEventArgs> NetworkTypeChanged;
    }
}
