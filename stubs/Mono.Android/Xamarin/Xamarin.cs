// Stand-in for Xamarin.Essentials (platform hook, main thread) and the Xamarin.Facebook SDK entry types.
using Android.App;
using Android.OS;

namespace Xamarin.Essentials
{
    public static class Platform
    {
        public static Activity CurrentActivity { get; private set; }
        public static void Init(Activity activity, Bundle bundle) => CurrentActivity = activity;
    }
}

namespace Xamarin.Facebook
{
    public sealed class FacebookSdk : Java.Lang.Object
    {
        public interface IInitializeCallback : Android.Runtime.IJavaObject
        {
        }
    }
}
