/*
 * Location tracking contract: an asynchronous Start that returns a bool, Stop, a started flag,
 * whether tracking runs in background, and a change event for CurrentLocation.
 */
using System;
using System.Threading.Tasks;
using MvvmCross.Plugins.Location;

namespace AppCore.Services
{
    public interface ILocationService
    {
        event EventHandler CurrentLocationChanged;
        MvxGeoLocation CurrentLocation { get; }
        bool TracksInBackground { get; }

        Task<bool> Start();
        void Stop();
        bool LocationServiceStarted { get; }
    }
}
