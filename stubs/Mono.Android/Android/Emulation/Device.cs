// Stand-in for the Android device and system: the state a host sets (data folder, permissions, Play services, SDK level) and the driving of activities.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Locations;
using Android.OS;
using Android.Views;
using Android.Views.Accessibility;

namespace Android.Emulation
{
    /// <summary>The device the app runs on: the host sets its state and drives it.</summary>
    public static class Device
    {
        public const string FineLocation = "android.permission.ACCESS_FINE_LOCATION";

        // State the host sets.
        /// <summary>The app's private data folder (files/, shared_prefs/).</summary>
        public static string DataDirectory { get; set; } = Path.Combine(System.AppContext.BaseDirectory, "appdata");
        /// <summary>The folder holding layout/, values/, drawable/, menu/ ...</summary>
        public static string ResourcesDirectory { get; set; } = Path.Combine(System.AppContext.BaseDirectory, "Resources");
        public static string ManifestPath { get; set; } = Path.Combine(System.AppContext.BaseDirectory, "AndroidManifest.xml");
        /// <summary>Read from the manifest when not set.</summary>
        public static string PackageName { get; set; }
        /// <summary>The app's Resource class; found by reflection when not set.</summary>
        public static Type ResourceClass { get; set; }
        public static int SdkInt { get; set; } = 29;
        public static float Density { get; set; } = 1f;
        public static int ScreenWidth { get; set; } = 411;
        public static int ScreenHeight { get; set; } = 731;
        public static bool PlayServicesAvailable { get; set; } = true;
        public static bool LocationEnabled { get; set; } = true;
        public static bool ScreenReaderOn { get; set; }
        /// <summary>URI schemes some installed app opens (a browser, a dialer, maps).</summary>
        public static ISet<string> InstalledSchemes { get; } = new HashSet<string> { "http", "https", "tel", "mailto", "geo", "package" };

        // What the app did that the host may read.
        public static List<Intent> ExternalIntents { get; } = new List<Intent>();
        public static List<string> Toasts { get; } = new List<string>();
        /// <summary>Texts announced to the screen reader.</summary>
        public static List<string> Announcements { get; } = new List<string>();
        public static List<(View View, EventTypes Type)> AccessibilityEvents { get; } = new List<(View, EventTypes)>();
        public static View AccessibilityFocusedView { get; internal set; }
        internal static View FocusedView;

        static readonly Dictionary<string, bool> Permissions = new Dictionary<string, bool>();
        static readonly List<PermissionRequest> Pending = new List<PermissionRequest>();
        static readonly List<Activity> Stack = new List<Activity>();
        static readonly List<Dialog> ShownDialogs = new List<Dialog>();
        internal static readonly List<LocationManager> LocationManagers = new List<LocationManager>();
        static Context _appContext;
        static Service _messagingService;

        internal static Context AppContext => _appContext ?? (_appContext = new AppContextImpl());
        public static Application Application { get; internal set; }
        public static Location LastLocation { get; private set; }

        public static Activity CurrentActivity => Stack.LastOrDefault();
        /// <summary>Dialogs showing now, the top one last.</summary>
        public static IReadOnlyList<Dialog> Dialogs => ShownDialogs.ToList();

        // Permissions
        public sealed class PermissionRequest
        {
            internal PermissionRequest(Activity a, string[] p, int c) { Activity = a; Permissions = p; RequestCode = c; }
            public Activity Activity { get; }
            public string[] Permissions { get; }
            public int RequestCode { get; }
        }

        public static IReadOnlyList<PermissionRequest> PendingPermissionRequests => Pending.ToList();

        /// <summary>Null while the user has never answered.</summary>
        public static bool? GetPermission(string permission) { lock (Permissions) return Permissions.TryGetValue(permission, out var g) ? g : (bool?)null; }

        /// <summary>The user grants or denies a permission; a request waiting for it gets its answer.</summary>
        public static void SetPermission(string permission, bool granted)
        {
            lock (Permissions) Permissions[permission] = granted;
            foreach (var r in Pending.Where(r => r.Permissions.Contains(permission)).ToList())
            {
                Pending.Remove(r);
                Answer(r);
            }
        }

        internal static void RequestPermissions(Activity activity, string[] permissions, int requestCode)
        {
            var r = new PermissionRequest(activity, permissions, requestCode);
            if (permissions.All(p => GetPermission(p) == true)) Answer(r);
            else Pending.Add(r);
        }

        static void Answer(PermissionRequest r)
        {
            var results = r.Permissions.Select(p => GetPermission(p) == true ? Permission.Granted : Permission.Denied).ToArray();
            Looper.MainLooper.Post(() => r.Activity.OnRequestPermissionsResult(r.RequestCode, r.Permissions, results), 0);
        }

        // Activities
        public static T Launch<T>(Intent intent = null) where T : Activity => (T)Launch(typeof(T), intent);

        /// <summary>Starts an activity and runs it to resumed, as the launcher does.</summary>
        public static Activity Launch(Type type, Intent intent = null)
        {
            if (Application == null) new Application().OnCreate();
            var a = (Activity)Activator.CreateInstance(type, true);
            intent = intent ?? new Intent(AppContext, type);
            intent.Component = type;
            a.AttachTo(Application, intent);
            var prev = CurrentActivity;
            if (prev?.State == Activity.Resumed) prev.PerformPause();
            Stack.Add(a);
            a.PerformCreate(null);
            a.PerformStart(false);
            a.PerformPostCreate(null);
            a.PerformResume();
            if (prev != null && prev.State == Activity.Started) prev.PerformStop();
            return a;
        }

        internal static void StartActivity(Intent intent)
        {
            if (intent.Component != null && typeof(Activity).IsAssignableFrom(intent.Component))
            {
                Looper.MainLooper.Post(() => Launch(intent.Component, intent), 0);
                return;
            }
            var scheme = intent.Data?.Scheme;
            bool handled = intent.Action != null && (intent.Action.StartsWith("android.settings.") || intent.Action == Intent.ActionSend
                                                     || ((intent.Action == Intent.ActionView || intent.Action == Intent.ActionDial) && (scheme == null ? intent.Action == Intent.ActionDial : InstalledSchemes.Contains(scheme))));
            if (!handled) throw new ActivityNotFoundException("No Activity found to handle " + intent);
            ExternalIntents.Add(intent);
        }

        internal static void Finish(Activity a) => Looper.MainLooper.Post(() => DoFinish(a), 0);

        static void DoFinish(Activity a)
        {
            if (!Stack.Contains(a)) return;
            bool top = a == CurrentActivity;
            if (a.State == Activity.Resumed) a.PerformPause();
            Stack.Remove(a);
            foreach (var d in ShownDialogs.Where(d => d.OwnerActivity == a).ToList()) d.Dismiss();
            if (top && CurrentActivity != null)
            {
                var next = CurrentActivity;
                if (next.State < Activity.Started) next.PerformStart(true);
                next.PerformResume();
            }
            if (a.State == Activity.Started) a.PerformStop();
            a.PerformDestroy();
        }

        /// <summary>The user leaves the app for a moment (another window on top).</summary>
        public static void Pause() { var a = CurrentActivity; if (a?.State == Activity.Resumed) a.PerformPause(); }
        /// <summary>The app goes to the background.</summary>
        public static void Stop() { Pause(); var a = CurrentActivity; if (a?.State == Activity.Started) a.PerformStop(); }
        /// <summary>The app comes back to the front.</summary>
        public static void Resume()
        {
            var a = CurrentActivity;
            if (a == null) return;
            if (a.State == Activity.Created) a.PerformStart(true);
            if (a.State == Activity.Started) a.PerformResume();
        }

        /// <summary>The back key: the top dialog gets it, else an open drawer of the current activity, else the activity.</summary>
        public static void Back()
        {
            var d = ShownDialogs.LastOrDefault();
            if (d != null) d.OnBackPressed();
            else if (!Screen.Windows.SelectMany(Screen.Visible).OfType<global::AndroidX.DrawerLayout.Widget.DrawerLayout>().Any(l => l.HandleBackKey())) CurrentActivity?.OnBackPressed();
        }

        /// <summary>An intent reaches the running activity (a link or a notification tap): it pauses, gets it, resumes.</summary>
        public static void NewIntent(Intent intent)
        {
            var a = CurrentActivity ?? throw new InvalidOperationException("No activity is running");
            bool resumed = a.State == Activity.Resumed;
            if (resumed) a.PerformPause();
            a.PerformNewIntent(intent);
            if (resumed) a.PerformResume();
        }

        /// <summary>A push message arrives: the app's messaging service gets it on a worker thread, as Firebase does.</summary>
        public static Task DeliverPush(IDictionary<string, string> data)
        {
            var service = MessagingService();
            return Task.Run(() => ((Firebase.Messaging.FirebaseMessagingService)service).OnMessageReceived(new Firebase.Messaging.RemoteMessage(data)));
        }

        /// <summary>Firebase rotates the push token: the app's messaging service gets the new one on a worker thread.</summary>
        public static Task RefreshPushToken()
        {
            var service = MessagingService();
            var token = Firebase.Iid.FirebaseInstanceId.Instance.NewToken();
            return Task.Run(() => ((Firebase.Messaging.FirebaseMessagingService)service).OnNewToken(token));
        }

        static Service MessagingService()
        {
            if (_messagingService != null) return _messagingService;
            if (Application == null) new Application().OnCreate();
            var type = AppDomain.CurrentDomain.GetAssemblies().Where(x => !x.IsDynamic).SelectMany(x => { try { return x.GetTypes(); } catch { return Type.EmptyTypes; } })
                .FirstOrDefault(t => typeof(Firebase.Messaging.FirebaseMessagingService).IsAssignableFrom(t) && !t.IsAbstract && t != typeof(Firebase.Messaging.FirebaseMessagingService))
                ?? throw new InvalidOperationException("The app declares no FirebaseMessagingService");
            _messagingService = (Service)Activator.CreateInstance(type, true);
            _messagingService.OnCreate();
            return _messagingService;
        }

        /// <summary>A location fix: the app's location listeners get it (when the permission is granted).</summary>
        public static void ReportLocation(double latitude, double longitude, float accuracy = 10f)
        {
            LastLocation = new Location(LocationManager.GpsProvider) { Latitude = latitude, Longitude = longitude, Accuracy = accuracy, Time = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds() };
            if (GetPermission(FineLocation) != true || !LocationEnabled) return;
            foreach (var m in LocationManagers.ToList()) m.Deliver(LastLocation);
        }

        internal static void ShowDialog(Dialog d) { if (!ShownDialogs.Contains(d)) ShownDialogs.Add(d); }
        internal static void HideDialog(Dialog d) => ShownDialogs.Remove(d);

        // The main thread
        /// <summary>Runs the main thread's queued work (posted actions, await continuations) for the given time.</summary>
        public static int Pump(int milliseconds = 0)
        {
            var looper = Looper.MainLooper;
            if (!looper.IsCurrentThread) throw new InvalidOperationException("Pump runs on the main thread");
            long end = Looper.Now + milliseconds;
            int n = 0;
            while (true)
            {
                while (looper.RunOne()) n++;
                if (Looper.Now >= end) return n;
                looper.Wait(end);
            }
        }

        /// <summary>Pumps until nothing has run for quietMilliseconds (or maxMilliseconds passed).</summary>
        public static void RunUntilIdle(int quietMilliseconds = 100, int maxMilliseconds = 10000)
        {
            long end = Looper.Now + maxMilliseconds;
            while (Looper.Now < end && Pump(quietMilliseconds) > 0) { }
        }

        /// <summary>Forgets the running app and device answers (for tests that start over).</summary>
        public static void Reset()
        {
            Stack.Clear(); ShownDialogs.Clear(); Pending.Clear(); LocationManagers.Clear();
            lock (Permissions) Permissions.Clear();
            Plugin.Permissions.PermissionsImplementation.Current.Forget();
            ExternalIntents.Clear(); Toasts.Clear(); Announcements.Clear(); AccessibilityEvents.Clear();
            Application = null; _appContext = null; _messagingService = null; PackageName = null; LastLocation = null;
            AccessibilityFocusedView = null; FocusedView = null;
            SharedPreferences.ForgetAll();
            ResourceTable.Reset();
            Looper.ResetMain();
        }
    }
}
