// Stand-in for Xamarin.Essentials (platform hook, main thread) and the Xamarin.Facebook SDK entry types.
using System;
using Android.App;
using Android.OS;

namespace Xamarin.Essentials
{
    public static class Platform
    {
        public static Activity CurrentActivity { get; private set; }
        public static void Init(Activity activity, Bundle bundle) => CurrentActivity = activity;
    }

    public static class MainThread
    {
        public static bool IsMainThread => Looper.MainLooper.IsCurrentThread;
        public static void BeginInvokeOnMainThread(Action action)
        {
            if (IsMainThread) action();
            else new Handler(Looper.MainLooper).Post(action);
        }
    }
}

namespace Xamarin.Facebook
{
    public sealed class FacebookSdk : Java.Lang.Object
    {
        FacebookSdk() { }
        public interface IInitializeCallback : Android.Runtime.IJavaObject
        {
            void OnInitialized();
        }
    }
}
