// Stand-in for MvvmCross's Android platform services: main-thread dispatcher, top activity, view dispatcher, presenter interface.
using System;
using System.Collections.Generic;
using Android.App;
using Android.OS;
using MvvmCross.Core.ViewModels;
using MvvmCross.Droid.Views;
using MvvmCross.Platform;
using MvvmCross.Platform.Core;

namespace MvvmCross.Platform.Droid.Platform
{
    public interface IMvxAndroidCurrentTopActivity
    {
        Activity Activity { get; }
    }

    // The resumed activity, else the most recently created one that is still alive.
    public class MvxAndroidCurrentTopActivity : IMvxAndroidCurrentTopActivity
    {
        readonly List<Activity> _alive = new List<Activity>();
        Activity _resumed;

        public Activity Activity => _resumed ?? (_alive.Count > 0 ? _alive[_alive.Count - 1] : null);

        public void OnCreate(Activity activity)
        {
            _alive.Remove(activity);
            _alive.Add(activity);
        }

        public void OnResume(Activity activity)
        {
            OnCreate(activity);
            _resumed = activity;
        }

        public void OnPause(Activity activity)
        {
            if (_resumed == activity) _resumed = null;
        }

        public void OnDestroy(Activity activity)
        {
            OnPause(activity);
            _alive.Remove(activity);
        }
    }

    // Runs inline on the main looper's thread, else posts to the main looper.
    public class MvxAndroidMainThreadDispatcher : IMvxMainThreadDispatcher
    {
        Handler _handler;

        public bool RequestMainThreadAction(Action action, bool maskExceptions = true)
        {
            if (Looper.MyLooper() == Looper.MainLooper) Run(action, maskExceptions);
            else (_handler ??= new Handler(Looper.MainLooper)).Post(() => Run(action, maskExceptions));
            return true;
        }

        static void Run(Action action, bool maskExceptions)
        {
            try { action(); }
            catch (Exception e) when (maskExceptions) { System.Diagnostics.Trace.WriteLine("Main thread action failed: " + e); }
        }
    }
}

namespace MvvmCross.Droid.Views
{
    public interface IMvxAndroidViewPresenter
    {
        void Show(MvxViewModelRequest request);
    }

    // Hands ShowViewModel requests to the registered presenter on the main thread.
    public class MvxAndroidViewDispatcher : IMvxViewDispatcher
    {
        public bool ShowViewModel(MvxViewModelRequest request)
        {
            var presenter = Mvx.Resolve<IMvxAndroidViewPresenter>();
            MvxMainThread.Run(() => presenter.Show(request));
            return true;
        }
    }
}
