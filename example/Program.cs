// The Android host's part: starts the app as Android would, then acts as the device, one action a line.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Android.Content;
using Android.Emulation;
using Android.Runtime;
using AppCoreUI.Droid;
using AppCoreUI.Droid.Views;

namespace Example
{
    public static class Program
    {
        /// <summary>
        /// Returns 2 with a usage line when fewer than three arguments are given. Otherwise it
        /// returns 0 after stdin ends or a "quit" line is read, and it stops the device first.
        /// </summary>
        public static int Main(string[] args)
        {
            if (args.Length < 3)
            {
                Console.Error.WriteLine("usage: Example <ordering-data.json> <curbside-data.json> <app-data-folder>");
                return 2;
            }
            // Device settings a host may give: the Android SDK level, and URI schemes that some installed app opens (market ...).
            if (int.TryParse(Environment.GetEnvironmentVariable("DEVICE_SDK_INT"), out var sdk)) Device.SdkInt = sdk;
            // RemoveEmptyEntries makes an unset variable add no schemes, and "a,,b" add just a and
            // b.
            foreach (var scheme in (Environment.GetEnvironmentVariable("DEVICE_APPS") ?? "").Split(',', StringSplitOptions.RemoveEmptyEntries)) Device.InstalledSchemes.Add(scheme);
            Start(args[0], args[1], args[2]);
            Show();

            string line;
            while ((line = Console.ReadLine()) != null)
            {
                line = line.Trim();
                // Blank lines and lines starting with # are dropped before the echo, so they print
                // nothing and do not trigger a redraw.
                if (line.Length == 0 || line.StartsWith("#")) continue;
                Console.WriteLine("> " + line);
                if (line == "quit") break;
                try
                {
                    if (!Act(line)) Console.WriteLine("? " + line);
                }
                catch (Exception e)
                {
                    // GetBaseException reaches the innermost exception, so a failure inside a task
                    // awaited with Wait prints its own message rather than the AggregateException
                    // wrapper's.
                    Console.WriteLine("! " + e.GetBaseException().Message);
                }
                // The screen is printed after every action, including one that was not understood
                // or that threw.
                Show();
            }
            Device.Stop();
            return 0;
        }

        /// <summary>Points the server stand-ins at their data files, then starts the app as Android does: the application, then the launcher activity.</summary>
        public static void Start(string orderingData, string curbsideData, string dataFolder)
        {
            // Full paths are set before the app is created, so code reading these variables during
            // startup sees absolute paths even when relative ones were given.
            Environment.SetEnvironmentVariable("OLOAPI_DATA_FILE", System.IO.Path.GetFullPath(orderingData));
            Environment.SetEnvironmentVariable("FLYBUY_DATA_FILE", System.IO.Path.GetFullPath(curbsideData));
            Device.DataDirectory = System.IO.Path.GetFullPath(dataFolder);

            // The baseline is taken before the app starts, so Read waits only for thread-pool
            // threads busy beyond those already busy here.
            _busyAtStart = BusyWorkers();
            var app = new OloApp(IntPtr.Zero, JniHandleOwnership.DoNotTransfer);
            // The application's OnCreate runs before the first activity is launched, in the same
            // order as on a device.
            app.OnCreate();
            Device.Launch<HomeView>();
        }

        /// <summary>One device action; false when it is not understood.</summary>
        public static bool Act(string line)
        {
            // The first word picks the action and the trimmed remainder is its argument; "tap
            // Order now" gives "tap" and "Order now".
            var word = line.Split(' ')[0];
            var rest = line.Substring(word.Length).Trim();
            switch (word)
            {
                case "screen": return true;
                case "tap": return Screen.Tap(rest);
                case "type":
                    var field = rest.Split(' ')[0];
                    // The field is searched from the last window back to the first: a visible
                    // EditText whose hint contains the word, ignoring case, else Screen.Find. With
                    // neither, the ArgumentException becomes "! no field x".
                    var view = Screen.Windows.Reverse().SelectMany(Screen.Visible).OfType<Android.Widget.EditText>().FirstOrDefault(e => (e.Hint ?? "").IndexOf(field, StringComparison.OrdinalIgnoreCase) >= 0)
                               ?? Screen.Find(field) ?? throw new ArgumentException("no field " + field);
                    var text = rest.Substring(field.Length).Trim();
                    var submit = text.EndsWith("\\n");
                    Screen.Type(view, submit ? text.Substring(0, text.Length - 2) : text, submit);
                    return true;
                case "back": Device.Back(); return true;
                case "link":
                    var page = Screen.Windows.Reverse().SelectMany(Screen.Visible).OfType<Android.Webkit.WebView>().FirstOrDefault();
                    page?.FollowLink(rest);
                    // Returns false when no WebView is visible, so Main prints "? ".
                    return page != null;
                case "open": return Open(rest);
                // Wait blocks until the delivery ends; a failure comes out as an exception, which
                // Main prints.
                case "push": Device.DeliverPush(Pairs(rest)).Wait(); return true;
                case "token": Device.RefreshPushToken().Wait(); return true;
                case "notify":
                    var intent = new Intent(Device.Application, typeof(HomeView));
                    foreach (var pair in Pairs(rest)) intent.PutExtra(pair.Key, pair.Value);
                    Device.NewIntent(intent);
                    return true;
                case "location":
                    var parts = rest.Split(' ', StringSplitOptions.RemoveEmptyEntries);
                    // The invariant culture makes "51.5 -0.12" parse with a dot whatever the
                    // host's locale. Fewer than two numbers throws, and Main prints that.
                    Device.ReportLocation(double.Parse(parts[0], System.Globalization.CultureInfo.InvariantCulture), double.Parse(parts[1], System.Globalization.CultureInfo.InvariantCulture));
                    return true;
                case "permission":
                    var answer = rest.Split(' ', StringSplitOptions.RemoveEmptyEntries);
                    if (answer.Length != 2 || answer[0] != "location") return false;
                    // Only "permission location grant" grants; any other second word denies.
                    Device.SetPermission(Device.FineLocation, answer[1] == "grant");
                    return true;
                case "pause": Device.Pause(); return true;
                case "resume": Device.Resume(); return true;
                default: return false;
            }
        }

        // An ACTION_VIEW intent goes to the activity whose intent filter takes its scheme and host, as Android routes it.
        static bool Open(string url)
        {
            // A malformed url throws here. The matching activity is the first in the manifest
            // whose intent filter has ACTION_VIEW and a data element with the same scheme and
            // either no host or the same host.
            var uri = new Uri(url);
            var manifest = XDocument.Load(Device.ManifestPath);
            XNamespace android = "http://schemas.android.com/apk/res/android";
            string Value(XElement e, string name) => Resolve((string)e.Attribute(android + name));
            var activity = manifest.Descendants("activity").FirstOrDefault(a => a.Elements("intent-filter").Any(f =>
                f.Elements("action").Any(x => Value(x, "name") == Intent.ActionView) &&
                f.Elements("data").Any(d => Value(d, "scheme") == uri.Scheme && (Value(d, "host") == null || Value(d, "host") == uri.Host))));
            if (activity == null) return false;
            var name = Value(activity, "name");
            // The manifest's activity name is compared with managed full type names ignoring case,
            // and the first assembly with a match wins.
            var type = AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetTypes().FirstOrDefault(t => string.Equals(t.FullName, name, StringComparison.OrdinalIgnoreCase))).FirstOrDefault(t => t != null);
            var intent = new Intent(Intent.ActionView, Android.Net.Uri.Parse(url));
            // When the matching activity is already current, it receives the intent as a new
            // intent instead of being launched a second time.
            if (Device.CurrentActivity?.GetType() == type) Device.NewIntent(intent);
            else Device.Launch(type, intent);
            return true;
        }

        static string Resolve(string value)
        {
            // Null values and values that are not references pass through unchanged;
            // "@string/app_scheme" looks up the string resource "app_scheme", because Substring(8)
            // drops the "@string/" prefix.
            if (value == null || !value.StartsWith("@string/")) return value;
            var context = Device.Application;
            return context.Resources.GetString(context.Resources.GetIdentifier(value.Substring(8), "string", context.PackageName));
        }

        /// <summary>
        /// Splits at the first '=' only, so "a=1 b c=x=y" gives a="1", b="" and c="x=y". A repeated
        /// key makes ToDictionary throw.
        /// </summary>
        static Dictionary<string, string> Pairs(string text) => text.Split(' ', StringSplitOptions.RemoveEmptyEntries)
            .Select(p => p.Split('=', 2)).ToDictionary(p => p[0], p => p.Length > 1 ? p[1] : "");

        /// <summary>
        /// Counts the entries of Device.ExternalIntents already printed, so each Show prints only
        /// the ones added since.
        /// </summary>
        static int _shownIntents;

        // Then the intents the app sent to other apps since the last screen.
        static void Show()
        {
            foreach (var l in Read()) Console.WriteLine(l);
            foreach (var i in Device.ExternalIntents.Skip(_shownIntents)) Console.WriteLine("started: " + i.Action + " " + i.Data);
            _shownIntents = Device.ExternalIntents.Count;
        }

        /// <summary>What the screen shows once the app has done all it was asked.</summary>
        public static IList<string> Read()
        {
            // Work the app runs on worker threads (a search, a server call) ends before the screen is read, as a person waits for it.
            var end = DateTime.UtcNow.AddSeconds(10);
            // The do loop runs at least once. It repeats while more pool threads are busy than at
            // start or work items are queued, and stops after 10 seconds, when the screen is read
            // anyway.
            do Device.RunUntilIdle();
            while ((BusyWorkers() > _busyAtStart || System.Threading.ThreadPool.PendingWorkItemCount > 0) && DateTime.UtcNow < end);
            return Screen.Read();
        }

        static int _busyAtStart;

        static int BusyWorkers()
        {
            System.Threading.ThreadPool.GetMaxThreads(out var max, out _);
            System.Threading.ThreadPool.GetAvailableThreads(out var free, out _);
            // Counts busy worker threads as the maximum minus the available ones; completion-port
            // threads are ignored.
            return max - free;
        }
    }
}
