using System;
using System.IO;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Emulation;
using Android.OS;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.Fragment.App;
using Plugin.CurrentActivity;
using Plugin.Permissions;
using Plugin.Permissions.Abstractions;
using Xunit;

#pragma warning disable xUnit1031
namespace Tests
{
    // Rules of the Android stand-in the app relies on: inflation with ids and theme colours, the fragment
    // back stack, and a permission answer reaching the plugin through the activity.
    public class PlatformTests
    {
        public static class R
        {
            public static class Id { public const int Root = 0x7f010001, Title = 0x7f010002, FirstRow = 0x7f010003, Icon = 0x7f010004, Badge = 0x7f010005, Container = 0x7f010006; }
            public static class Layout { public const int Screen = 0x7f020001, Row = 0x7f020002; }
            public static class Attribute { public const int olo_color_header_text = 0x7f030001; }
            public static class Style { public const int Theme_SelmeVex = 0x7f040001; }
            public static class Color { public const int brand = 0x7f050001; }
        }

        public class Badge : TextView
        {
            public Badge(Context context, IAttributeSet attrs) : base(context, attrs) { }
        }

        public class ScreenActivity : FragmentActivity
        {
            protected override void OnCreate(Bundle savedInstanceState)
            {
                base.OnCreate(savedInstanceState);
                SetContentView(R.Layout.Screen);
            }

            public override void OnRequestPermissionsResult(int requestCode, string[] permissions, Android.Content.PM.Permission[] grantResults) =>
                PermissionsImplementation.Current.OnRequestPermissionsResult(requestCode, permissions, grantResults);
        }

        public class Page : Fragment
        {
            public int Creates;
            public override void OnCreate(Bundle savedInstanceState) => Creates++;
            public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) => inflater.Inflate(R.Layout.Row, container, false);
        }

        public class Confirm : DialogFragment
        {
            public int Dismissed;
            public override Dialog OnCreateDialog(Bundle savedInstanceState) =>
                new AndroidX.AppCompat.App.AlertDialog.Builder(Activity).SetTitle("Update").SetPositiveButton("Ok", null).Create();
            public override void OnDismiss(IDialogInterface dialog) { Dismissed++; base.OnDismiss(dialog); }
        }

        static ScreenActivity Start()
        {
            Device.Reset();
            var root = Path.Combine(AppContext.BaseDirectory, "PlatformResources");
            Device.ResourcesDirectory = Path.Combine(root, "Resources");
            Device.ManifestPath = Path.Combine(root, "AndroidManifest.xml");
            Device.DataDirectory = Path.Combine(Path.GetTempPath(), "platform-tests-" + Guid.NewGuid().ToString("N"));
            Device.ResourceClass = typeof(R);
            var app = new Application();
            CrossCurrentActivity.Current.Init(app);
            app.SetTheme(R.Style.Theme_SelmeVex);
            return Device.Launch<ScreenActivity>();
        }

        [Fact]
        public void InflatesLayoutWithIdsAndReadsThemeColour()
        {
            var activity = Start();

            var title = activity.FindViewById<TextView>(R.Id.Title);
            Assert.Equal("Hello world", title.Text);
            Assert.Equal("Text Name", title.XmlAttributes.GetAttributeValue("http://schemas.android.com/apk/res-auto", "MvxBind"));
            Assert.IsType<Badge>(activity.FindViewById(R.Id.Badge));
            Assert.Equal("menu", activity.FindViewById(R.Id.FirstRow).FindViewById<ImageView>(R.Id.Icon).Drawable.ResourceName);

            var value = new TypedValue();
            Assert.True(activity.Theme.ResolveAttribute(R.Attribute.olo_color_header_text, value, true));
            Assert.Equal(unchecked((int)0xFF336699), value.Data);
            Assert.Equal(R.Color.brand, value.ResourceId);
            Assert.Equal(0, activity.Resources.GetIdentifier("missing", "drawable", activity.PackageName));
            Assert.NotEqual(0, activity.Resources.GetIdentifier("menu", "drawable", "com.example.platformtests"));
        }

        [Fact]
        public void BackPopsReplacedFragmentAndRecreatesOnlyItsView()
        {
            var activity = Start();
            var first = new Page();
            var second = new Page();
            int changes = 0;
            activity.SupportFragmentManager.BackStackChanged += (s, e) => changes++;
            activity.SupportFragmentManager.BeginTransaction().Add(R.Id.Container, first).Commit();
            Device.Pump();
            activity.SupportFragmentManager.BeginTransaction().Replace(R.Id.Container, second).AddToBackStack(null).Commit();
            Device.Pump();
            Assert.Null(first.View);
            Assert.Same(second.View, ((ViewGroup)activity.FindViewById(R.Id.Container)).GetChildAt(0));

            Device.Back();

            Assert.Equal(0, activity.SupportFragmentManager.BackStackEntryCount);
            Assert.Same(first.View, ((ViewGroup)activity.FindViewById(R.Id.Container)).GetChildAt(0));
            Assert.Equal(1, first.Creates);
            Assert.Null(second.Activity);
            Assert.Equal(2, changes);
        }

        [Fact]
        public void PermissionRequestWaitsForTheUsersAnswer()
        {
            Start();
            var request = CrossPermissions.Current.RequestPermissionsAsync(Permission.Location);
            Device.Pump();
            Assert.False(request.IsCompleted);
            Assert.Single(Device.PendingPermissionRequests);

            Device.SetPermission(Device.FineLocation, true);
            Device.Pump();

            Assert.Equal(PermissionStatus.Granted, request.Result[Permission.Location]);
            Assert.Equal(PermissionStatus.Granted, CrossPermissions.Current.CheckPermissionStatusAsync(Permission.Location).Result);
        }

        [Fact]
        public void DialogFragmentShowsByTagAndBackDismissesIt()
        {
            var activity = Start();
            new Confirm().Show(activity.SupportFragmentManager, "warning");
            Device.Pump();
            var dialog = (Confirm)activity.SupportFragmentManager.FindFragmentByTag("warning");
            Assert.Contains("Update", Screen.Read());

            Device.Back();
            Device.Pump();

            Assert.Equal(1, dialog.Dismissed);
            Assert.Empty(Device.Dialogs);
            Assert.Null(activity.SupportFragmentManager.FindFragmentByTag("warning"));
        }
    }
}
