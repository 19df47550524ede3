// Stand-in for the MvvmCross location plugin's Android watcher: fixes come from the device through OnLocationChanged.
using System;
using System.Collections.Generic;

namespace MvvmCross.Plugins.Location.Droid
{
    // The device side (the host) reports fixes with ReportFix; every started watcher receives them.
    // The last fix is kept, like Android's last known location, and is sent when a watcher starts.
    public class MvxAndroidLocationWatcher : MvxLocationWatcher
    {
        static readonly List<MvxAndroidLocationWatcher> Started = new List<MvxAndroidLocationWatcher>();
        static MvxGeoLocation _lastKnown;

        public static void ReportFix(double latitude, double longitude, double? accuracy = null)
        {
            var fix = new MvxGeoLocation
            {
                Coordinates = new MvxCoordinates { Latitude = latitude, Longitude = longitude, Accuracy = accuracy },
                Timestamp = DateTimeOffset.Now
            };
            MvxAndroidLocationWatcher[] watchers;
            lock (Started)
            {
                _lastKnown = fix;
                watchers = Started.ToArray();
            }
            foreach (var w in watchers) w.SendLocation(fix);
        }

        // The device has no location provider (or it was switched off): started watchers get an error.
        public static void ReportUnavailable()
        {
            MvxAndroidLocationWatcher[] watchers;
            lock (Started) watchers = Started.ToArray();
            foreach (var w in watchers) w.SendError(new MvxLocationError(MvxLocationErrorCode.PositionUnavailable));
        }

        protected override void PlatformSpecificStart(MvxLocationOptions options)
        {
            MvxGeoLocation last;
            lock (Started)
            {
                Started.Add(this);
                last = _lastKnown;
            }
            if (last != null) SendLocation(last);
        }

        protected override void PlatformSpecificStop()
        {
            lock (Started) Started.Remove(this);
        }
    }
}
