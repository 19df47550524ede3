// Stand-in for the MvvmCross location plugin's Android watcher: fixes come from the device's LocationManager.
using System;
using System.Linq;
using Android.Content;
using Android.Locations;
using Android.OS;

namespace MvvmCross.Plugins.Location.Droid
{
    public class MvxAndroidLocationWatcher : MvxLocationWatcher
    {
        readonly Func<Context> _context;
        LocationManager _manager;
        Listener _listener;

        public MvxAndroidLocationWatcher(Context context) : this(() => context)
        {
        }

        public MvxAndroidLocationWatcher(Func<Context> context)
        {
            _context = context;
        }

        // Listens to the provider the accuracy asks for (gps for Fine, network for Coarse), and sends the last known fix first.
        protected override void PlatformSpecificStart(MvxLocationOptions options)
        {
            _manager = (LocationManager)_context().GetSystemService(Context.LocationService);
            var provider = options.Accuracy == MvxLocationAccuracy.Fine ? LocationManager.GpsProvider : LocationManager.NetworkProvider;
            if (!_manager.GetProviders(true).Contains(provider))
            {
                SendError(new MvxLocationError(MvxLocationErrorCode.ServiceUnavailable));
                return;
            }
            _listener = new Listener(this);
            _manager.RequestLocationUpdates(provider, (long)options.TimeBetweenUpdates.TotalMilliseconds, options.MovementThresholdInM, _listener);
            var last = _manager.GetLastKnownLocation(provider);
            if (last != null) SendLocation(ToGeoLocation(last));
        }

        protected override void PlatformSpecificStop()
        {
            if (_listener != null) _manager?.RemoveUpdates(_listener);
            _listener = null;
        }

        static MvxGeoLocation ToGeoLocation(Android.Locations.Location location) => new MvxGeoLocation
        {
            Coordinates = new MvxCoordinates
            {
                Latitude = location.Latitude,
                Longitude = location.Longitude,
                Altitude = location.HasAltitude ? location.Altitude : (double?)null,
                Accuracy = location.HasAccuracy ? location.Accuracy : (double?)null,
                Heading = location.HasBearing ? location.Bearing : (double?)null,
                Speed = location.HasSpeed ? location.Speed : (double?)null
            },
            Timestamp = DateTimeOffset.FromUnixTimeMilliseconds(location.Time)
        };

        /// <summary>
        /// This listener reports only new fixes, so a provider that is disabled or goes out of
        /// service sends no error here, whereas MvvmCross's watcher sends ServiceUnavailable in
        /// those cases.
        /// </summary>
        sealed class Listener : Java.Lang.Object, ILocationListener
        {
            readonly MvxAndroidLocationWatcher _owner;

            public Listener(MvxAndroidLocationWatcher owner)
            {
                _owner = owner;
            }

            public void OnLocationChanged(Android.Locations.Location location) => _owner.SendLocation(ToGeoLocation(location));
        }
    }
}
