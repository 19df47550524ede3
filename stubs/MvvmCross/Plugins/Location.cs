// Stand-in for the MvvmCross location plugin's portable types (MvvmCross.Plugins.Location).
using System;

namespace MvvmCross.Plugins.Location
{
    public enum MvxLocationAccuracy
    {
        Fine,
        Coarse
    }

    public enum MvxLocationTrackingMode
    {
        Foreground,
        Background
    }

    public class MvxLocationOptions
    {
        public MvxLocationAccuracy Accuracy { get; set; } = MvxLocationAccuracy.Fine;
        public TimeSpan TimeBetweenUpdates { get; set; } = TimeSpan.Zero;
        public int MovementThresholdInM { get; set; }
        public MvxLocationTrackingMode TrackingMode { get; set; } = MvxLocationTrackingMode.Foreground;
    }

    public class MvxCoordinates
    {
        public double Latitude { get; set; }
        public double Longitude { get; set; }
        public double? Altitude { get; set; }
        public double? Accuracy { get; set; }
        public double? Heading { get; set; }
        public double? Speed { get; set; }
    }

    public class MvxGeoLocation
    {
        public MvxCoordinates Coordinates { get; set; } = new MvxCoordinates();
        public DateTimeOffset Timestamp { get; set; }
    }

    public enum MvxLocationErrorCode
    {
        /// <summary>
        /// This stub has a single error code; MvvmCross's MvxLocationErrorCode also has others,
        /// such as PermissionDenied and Timeout.
        /// </summary>
        ServiceUnavailable
    }

    public class MvxLocationError
    {
        public MvxLocationError(MvxLocationErrorCode code)
        {
            Code = code;
        }

        public MvxLocationErrorCode Code { get; }
    }

    public interface IMvxLocationWatcher
    {
        void Start(MvxLocationOptions options, Action<MvxGeoLocation> success, Action<MvxLocationError> error);
        void Stop();
        bool Started { get; }
        MvxGeoLocation CurrentLocation { get; }
    }

    // The platform-neutral part of a watcher: keeps the callbacks and hands fixes and errors to them.
    public abstract class MvxLocationWatcher : IMvxLocationWatcher
    {
        Action<MvxGeoLocation> _success;
        Action<MvxLocationError> _error;

        public bool Started { get; private set; }
        public MvxLocationOptions Options { get; private set; }
        public MvxGeoLocation LastSeenLocation { get; private set; }

        // The latest fix since Start; throws when the watcher is not started.
        public MvxGeoLocation CurrentLocation
            => Started ? LastSeenLocation : throw new InvalidOperationException("Location watcher is not started");

        public void Start(MvxLocationOptions options, Action<MvxGeoLocation> success, Action<MvxLocationError> error)
        {
            lock (this)
            {
                if (Started) throw new InvalidOperationException("Location watcher already started");
                _success = success;
                _error = error;
                Options = options ?? new MvxLocationOptions();
                Started = true;
            }
            // In this stub the platform start runs outside the lock after Started is set, so a
            // PlatformSpecificStart that throws leaves the watcher started; MvvmCross calls it
            // inside the lock and sets Started only after it returns.
            PlatformSpecificStart(Options);
        }

        public void Stop()
        {
            lock (this)
            {
                if (!Started) return;
                Started = false;
                _success = null;
                _error = null;
            }
            PlatformSpecificStop();
        }

        protected abstract void PlatformSpecificStart(MvxLocationOptions options);
        protected abstract void PlatformSpecificStop();

        protected void SendLocation(MvxGeoLocation location)
        {
            Action<MvxGeoLocation> success;
            lock (this)
            {
                LastSeenLocation = location;
                success = Started ? _success : null;
            }
            success?.Invoke(location);
        }

        protected void SendError(MvxLocationError error)
        {
            Action<MvxLocationError> callback;
            lock (this) callback = Started ? _error : null;
            callback?.Invoke(error);
        }
    }
}
