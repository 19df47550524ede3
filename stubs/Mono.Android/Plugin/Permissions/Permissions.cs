// Stand-in for Plugin.Permissions: asks the current activity for Android permissions and completes when its answer arrives.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android.Content;
using Permission = Plugin.Permissions.Abstractions.Permission;
using Plugin.CurrentActivity;
using Plugin.Permissions.Abstractions;

namespace Plugin.Permissions
{
    public class PermissionsImplementation : IPermissions
    {
        const int RequestCode = 25;
        readonly object _gate = new object();
        TaskCompletionSource<Dictionary<Permission, PermissionStatus>> _pending;
        Permission[] _asked;

        public static PermissionsImplementation Current { get; } = new PermissionsImplementation();

        // A request left unanswered by an app that is gone (a device reset).
        internal void Forget() { lock (_gate) { _pending = null; _asked = null; } }

        static string[] Names(Permission p)
        {
            switch (p)
            {
                // Location stands for fine location alone here; Plugin.Permissions also covers
                // coarse location and asks only for the permissions the manifest declares.
                case Permission.Location: return new[] { "android.permission.ACCESS_FINE_LOCATION" };
                default: return new string[0];
            }
        }

        static Context Context => (Context)CrossCurrentActivity.Current.Activity ?? Android.App.Application.Context;

        public Task<PermissionStatus> CheckPermissionStatusAsync(Permission permission)
        {
            var names = Names(permission);
            if (names.Length == 0) return Task.FromResult(PermissionStatus.Unknown);
            return Task.FromResult(names.All(n => Context.CheckSelfPermission(n) == Android.Content.PM.Permission.Granted) ? PermissionStatus.Granted : PermissionStatus.Denied);
        }

        public async Task<Dictionary<Permission, PermissionStatus>> RequestPermissionsAsync(params Permission[] permissions)
        {
            Task<Dictionary<Permission, PermissionStatus>> waiting;
            lock (_gate)
            {
                // A request made while another is pending waits for that one to finish here;
                // Plugin.Permissions cancels the pending request instead.
                if (_pending != null && !_pending.Task.IsCompleted) waiting = _pending.Task;
                else waiting = null;
            }
            if (waiting != null) await waiting;

            var result = new Dictionary<Permission, PermissionStatus>();
            var ask = new List<Permission>();
            foreach (var p in permissions)
                if (await CheckPermissionStatusAsync(p) == PermissionStatus.Granted) result[p] = PermissionStatus.Granted; else ask.Add(p);
            if (ask.Count == 0) return result;

            // With no current activity this stub throws, where Plugin.Permissions logs the problem
            // and reports each permission still to ask as Unknown.
            var activity = CrossCurrentActivity.Current.Activity ?? throw new InvalidOperationException("No current activity to ask for permissions; call CrossCurrentActivity.Current.Init");
            var tcs = new TaskCompletionSource<Dictionary<Permission, PermissionStatus>>(TaskCreationOptions.RunContinuationsAsynchronously);
            lock (_gate) { _pending = tcs; _asked = ask.ToArray(); }
            activity.RunOnUiThread(() => activity.RequestPermissions(ask.SelectMany(Names).Distinct().ToArray(), RequestCode));
            foreach (var kv in await tcs.Task) result[kv.Key] = kv.Value;
            return result;
        }

        /// <summary>The activity forwards the system's answer here.</summary>
        public void OnRequestPermissionsResult(int requestCode, string[] permissions, Android.Content.PM.Permission[] grantResults)
        {
            TaskCompletionSource<Dictionary<Permission, PermissionStatus>> tcs;
            Permission[] asked;
            lock (_gate) { tcs = _pending; asked = _asked; _pending = null; }
            if (requestCode != RequestCode || tcs == null) return;
            var result = new Dictionary<Permission, PermissionStatus>();
            foreach (var p in asked)
            {
                var granted = Names(p).All(n => { int i = Array.IndexOf(permissions, n); return i >= 0 && grantResults[i] == Android.Content.PM.Permission.Granted; });
                result[p] = granted ? PermissionStatus.Granted : PermissionStatus.Denied;
            }
            tcs.TrySetResult(result);
        }

        public Task<bool> ShouldShowRequestPermissionRationaleAsync(Permission permission)
        {
            var activity = CrossCurrentActivity.Current.Activity;
            return Task.FromResult(activity != null && Names(permission).Any(activity.ShouldShowRequestPermissionRationale));
        }

        public bool OpenAppSettings()
        {
            var context = Context;
            context.StartActivity(new Intent(Android.Provider.Settings.ActionApplicationDetailsSettings, Android.Net.Uri.Parse("package:" + context.PackageName)));
            return true;
        }
    }
}
