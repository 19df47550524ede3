// Stand-in for Android.Locations: the location manager hands the fixes the host reports to its listeners.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Emulation;
using Android.OS;

namespace Android.Locations
{

    public class Location : Java.Lang.Object
    {
        public Location(string provider) { Provider = provider; }
        public string Provider { get; set; }
        public double Latitude { get; set; }
        public double Longitude { get; set; }
        public double Altitude { get; set; }
        public float Accuracy { get; set; }
        public float Bearing { get; set; }
        public float Speed { get; set; }
        public long Time { get; set; }
        public bool HasAccuracy => Accuracy > 0;
        public bool HasAltitude => Altitude != 0;
        public bool HasBearing => Bearing != 0;
        public bool HasSpeed => Speed != 0;
    }

    public interface ILocationListener : Android.Runtime.IJavaObject
    {
        void OnLocationChanged(Location location);
    }

    public class LocationManager : Java.Lang.Object
    {
        public const string GpsProvider = "gps", NetworkProvider = "network", PassiveProvider = "passive";
        readonly List<(string Provider, ILocationListener Listener)> _listeners = new List<(string, ILocationListener)>();
        internal LocationManager() { Device.LocationManagers.Add(this); }

        public IList<string> AllProviders => new[] { GpsProvider, NetworkProvider, PassiveProvider };
        public IList<string> GetProviders(bool enabledOnly) => enabledOnly && !Device.LocationEnabled ? new[] { PassiveProvider } : AllProviders;

        public void RequestLocationUpdates(string provider, long minTime, float minDistance, ILocationListener listener)
        {
            lock (_listeners) _listeners.Add((provider, listener));
        }

        public void RemoveUpdates(ILocationListener listener) { lock (_listeners) _listeners.RemoveAll(l => l.Listener == listener); }

        /// <summary>The last fix the host reported, when the app may see it.</summary>
        public Location GetLastKnownLocation(string provider) => Device.GetPermission(Device.FineLocation) == true ? Device.LastLocation : null;

        internal void Deliver(Location location)
        {
            List<ILocationListener> listeners;
            lock (_listeners) listeners = _listeners.Select(l => l.Listener).Distinct().ToList();
            foreach (var l in listeners) Looper.MainLooper.Post(() => l.OnLocationChanged(location), 0);
        }
    }
}
