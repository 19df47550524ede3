/*
 * Wraps a location watcher in a service that checks location permission before starting and raises
 * a change event on each update. Start first stops any running watch, then asks the permissions
 * service; if permission is denied it returns false and leaves the watcher stopped. Updates are
 * coarse, ten minutes apart, in background or foreground mode fixed at construction.
 */
using Plugin.Permissions.Abstractions;
using System;
using System.Threading.Tasks;
using MvvmCross.Plugins.Location;

namespace AppCore.Services
{
    public class LocationService : ILocationService
    {
        private readonly IMvxLocationWatcher _locationWatcher;
        private readonly IPermissionsService _permissionsService;
        // App can request whether we're tracking or not in background
        public bool TracksInBackground { get; }

        public event EventHandler CurrentLocationChanged;

        /// <summary>
        /// Reports false rather than throwing when no watcher was injected.
        /// </summary>
        public bool LocationServiceStarted => _locationWatcher != null && _locationWatcher.Started;

        public LocationService(IMvxLocationWatcher locationWatcher, IPermissionsService permissionsService, bool backgroundTracking)
        {
            _locationWatcher = locationWatcher;
            _permissionsService = permissionsService;
            TracksInBackground = backgroundTracking;
        }

        public MvxGeoLocation CurrentLocation
        {
            get
            {
                // For some unknown reason, sometimes this fails. Best to return null if that happens
                try
                {
                    return _locationWatcher.CurrentLocation;
                }
                catch (Exception)
                {
                    return null;
                }
            }
        }

        public async Task<bool> Start()
        {
            // Stopping first means a repeated Start restarts the watch with these options instead
            // of starting on top of a running one.
            Stop();

            if (!await _permissionsService.PermissionGrantedAsync(Permission.Location))
            {
                return false;
            }
            
            _locationWatcher.Start(new MvxLocationOptions
            {
                Accuracy = MvxLocationAccuracy.Coarse,
                TimeBetweenUpdates = TimeSpan.FromMinutes(10),
                TrackingMode = TracksInBackground ? MvxLocationTrackingMode.Background : MvxLocationTrackingMode.Foreground
            }, OnLocationChanged, (error) =>
            {
            });

            return true;
        }

        public void Stop()
        {
            _locationWatcher.Stop();
        }

        private void OnLocationChanged(MvxGeoLocation location)
        {
            // The new location is dropped here; listeners receive EventArgs.Empty and must read
            // CurrentLocation.
            CurrentLocationChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}
