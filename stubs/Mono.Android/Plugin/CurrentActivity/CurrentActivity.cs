// Stand-in for Plugin.CurrentActivity: tracks the activity in front through the application's lifecycle callbacks.
using System;
using Android.App;
using Android.OS;

namespace Plugin.CurrentActivity
{
    public interface ICurrentActivity
    {
        Activity Activity { get; set; }
        void Init(Application application);
    }

    public static class CrossCurrentActivity
    {
        public static ICurrentActivity Current { get; } = new CurrentActivityImplementation();
    }

    sealed class CurrentActivityImplementation : Java.Lang.Object, ICurrentActivity, Application.IActivityLifecycleCallbacks
    {
        Application _app;
        /// <summary>
        /// This stub holds the activity by a strong reference, unlike Plugin.CurrentActivity, which
        /// keeps it through a WeakReference.
        /// </summary>
        public Activity Activity { get; set; }

        public void Init(Application application)
        {
            if (_app == application) return;
            _app?.UnregisterActivityLifecycleCallbacks(this);
            _app = application;
            application.RegisterActivityLifecycleCallbacks(this);
        }

        public void OnActivityCreated(Activity activity, Bundle savedInstanceState) => Activity = activity;
        public void OnActivityStarted(Activity activity) { }
        public void OnActivityResumed(Activity activity) => Activity = activity;
        public void OnActivityPaused(Activity activity) { }
        public void OnActivityStopped(Activity activity) { }
        public void OnActivityDestroyed(Activity activity) { if (Activity == activity) Activity = null; }
    }
}
