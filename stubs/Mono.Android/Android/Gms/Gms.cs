// Stand-in for Google Play services (Android.Gms.*): availability as the host sets it, the map view's lifecycle and Play tasks.
using System;
using System.Threading.Tasks;
using Android.Content;
using Android.Emulation;
using Android.OS;
using Android.Util;

namespace Android.Gms.Common
{
    public class ConnectionResult : Java.Lang.Object
    {
        public const int Success = 0, ServiceMissing = 1;
    }

    public class GoogleApiAvailability : Java.Lang.Object
    {
        GoogleApiAvailability() { }
        public static GoogleApiAvailability Instance { get; } = new GoogleApiAvailability();
        public int IsGooglePlayServicesAvailable(Context context) => Device.PlayServicesAvailable ? ConnectionResult.Success : ConnectionResult.ServiceMissing;
    }
}

namespace Android.Gms.Maps
{
    public class MapView : Android.Widget.FrameLayout
    {
        public MapView(Context context) : this(context, null) { }
        public MapView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        /// <summary>created, paused, destroyed.</summary>
        public string LifecycleState { get; private set; } = "new";
        public void OnCreate(Bundle savedInstanceState) => LifecycleState = "created";
        public void OnPause() => LifecycleState = "paused";
        public void OnDestroy() => LifecycleState = "destroyed";
    }
}

namespace Android.Gms.Tasks
{
    /// <summary>A Play services task: a result or an exception that arrives later.</summary>
    public abstract class Task : Java.Lang.Object
    {
        internal abstract System.Threading.Tasks.Task<Java.Lang.Object> AsTask { get; }
    }

    sealed class CompletionTask : Task
    {
        readonly System.Threading.Tasks.Task<Java.Lang.Object> _t;
        public CompletionTask(System.Threading.Tasks.Task<Java.Lang.Object> t) { _t = t; }
        internal override System.Threading.Tasks.Task<Java.Lang.Object> AsTask => _t;
    }
}

namespace Android.Gms.Extensions
{
    public static class TasksExtensions
    {
        public static async Task<TResult> AsAsync<TResult>(this Android.Gms.Tasks.Task task) where TResult : class, Android.Runtime.IJavaObject
        {
            var r = await task.AsTask.ConfigureAwait(false);
            return (TResult)(object)r;
        }
    }
}
