// Stand-in for Android.App.Activity: a window with a content view, an options menu and a lifecycle the host drives.
using System;
using System.Linq;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.Emulation;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Views.Accessibility;

namespace Android.App
{
    /// <summary>
    /// Android's Result also has FirstUser = 1; this stub lacks it.
    /// </summary>
    public enum Result { Canceled = 0, Ok = -1 }

    public class Activity : ContextThemeWrapper
    {
        internal const int Destroyed = -1, None = 0, Created = 1, Started = 3, Resumed = 4;
        internal int State;
        LayoutInflater _inflater;
        MenuInflater _menuInflater;
        Menu _ownMenu;
        bool _menuPending;

        public Activity() { }

        internal void AttachTo(Application app, Intent intent)
        {
            Attach(Device.AppContext);
            Application = app;
            Intent = intent;
            Window = new Window(this);
            var content = new Android.Widget.FrameLayout(this) { Id = ContentId };
            ((ViewGroup)Window.DecorView).AddView(content);
            var theme = ResourceTable.ManifestActivityTheme(GetType());
            if (theme != 0) SetTheme(theme);
        }

        internal static int ContentId => ResourceTable.Id("id", "content");

        public Application Application { get; private set; }
        public Intent Intent { get; set; }
        public Window Window { get; private set; }
        public bool IsFinishing { get; private set; }
        public string Title { get; set; }

        public override Java.Lang.Object GetSystemService(string name) =>
            name == LayoutInflaterService ? (_inflater ?? (_inflater = LayoutInflater.Create(this))) : base.GetSystemService(name);

        public override void StartActivity(Intent intent) => Device.StartActivity(intent);
        public virtual void Finish() { if (!IsFinishing) { IsFinishing = true; Device.Finish(this); } }

        public virtual void SetContentView(int layoutResID)
        {
            var content = (ViewGroup)Window.DecorView.FindViewById(ContentId);
            content.RemoveAllViews();
            LayoutInflater.From(this).Inflate(layoutResID, content, true);
        }

        public virtual void SetContentView(View view)
        {
            var content = (ViewGroup)Window.DecorView.FindViewById(ContentId);
            content.RemoveAllViews();
            content.AddView(view);
        }

        public View FindViewById(int id) => Window.DecorView.FindViewById(id);
        public T FindViewById<T>(int id) where T : View => (T)FindViewById(id);

        public void RunOnUiThread(System.Action action)
        {
            if (Looper.MainLooper.IsCurrentThread) action();
            else Looper.MainLooper.Post(action, 0);
        }

        // Options menu
        public virtual MenuInflater MenuInflater => _menuInflater ?? (_menuInflater = new MenuInflater(this));
        internal virtual Menu OptionsMenuTarget => _ownMenu ?? (_ownMenu = new Menu(this) { OnItemClick = PerformOptionsItemSelected });
        /// <summary>The options menu as last built (items the action bar or overflow shows).</summary>
        public IMenu OptionsMenu => OptionsMenuTarget;

        public void InvalidateOptionsMenu()
        {
            if (_menuPending) return;
            _menuPending = true;
            Looper.MainLooper.Post(() => { _menuPending = false; if (State >= Created) BuildOptionsMenu(); }, 0);
        }

        /// <summary>
        /// Android creates the menu once, and again only after InvalidateOptionsMenu, and skips
        /// OnPrepareOptionsMenu when OnCreateOptionsMenu returns false; this stub also rebuilds the
        /// menu on every resume and prepares the emptied menu.
        /// </summary>
        internal void BuildOptionsMenu()
        {
            var menu = OptionsMenuTarget;
            menu.Clear();
            if (OnCreateOptionsMenu(menu)) OnCreateFragmentMenus(menu);
            else menu.Clear();
            OnPrepareOptionsMenu(menu);
        }

        internal virtual void OnCreateFragmentMenus(IMenu menu) { }
        internal virtual bool FragmentsOptionsItemSelected(IMenuItem item) => false;
        internal bool PerformOptionsItemSelected(IMenuItem item) => OnOptionsItemSelected(item) || FragmentsOptionsItemSelected(item);

        public virtual bool OnCreateOptionsMenu(IMenu menu) => true;
        public virtual bool OnPrepareOptionsMenu(IMenu menu) => true;
        public virtual bool OnOptionsItemSelected(IMenuItem item) => false;

        /// <summary>
        /// Android's base pops the fragment back stack first and finishes only when it is empty;
        /// this stub always calls Finish.
        /// </summary>
        public virtual void OnBackPressed() => Finish();

        // Permissions
        public void RequestPermissions(string[] permissions, int requestCode) => Device.RequestPermissions(this, permissions, requestCode);
        public bool ShouldShowRequestPermissionRationale(string permission) => Device.GetPermission(permission) == false;
        public virtual void OnRequestPermissionsResult(int requestCode, string[] permissions, Permission[] grantResults) { }

        /// <summary>
        /// Android's base adds the activity's class, package and title and returns true; this stub
        /// adds nothing and returns false.
        /// </summary>
        public virtual bool DispatchPopulateAccessibilityEvent(AccessibilityEvent e) => false;
        public virtual void OnConfigurationChanged(Configuration newConfig) { }

        // As on Android, the base OnCreate tells the application's lifecycle callbacks.
        protected virtual void OnCreate(Bundle savedInstanceState) => Application?.Callbacks(c => c.OnActivityCreated(this, savedInstanceState));
        protected virtual void OnPostCreate(Bundle savedInstanceState) { }
        protected virtual void OnStart() { }
        protected virtual void OnRestart() { }
        protected virtual void OnResume() { }
        protected virtual void OnPostResume() { }
        protected virtual void OnPause() { }
        protected virtual void OnStop() { }
        protected virtual void OnDestroy() { }
        protected virtual void OnNewIntent(Intent intent) { }

        // Driven by the Device.
        internal virtual void DispatchFragmentState(int state) { }

        internal void PerformCreate(Bundle saved)
        {
            State = Created;
            OnCreate(saved);
            DispatchFragmentState(Created);
        }

        internal void PerformStart(bool restart)
        {
            if (restart) OnRestart();
            OnStart();
            State = Started;
            DispatchFragmentState(Started);
            Application?.Callbacks(c => c.OnActivityStarted(this));
        }

        internal void PerformPostCreate(Bundle saved) => OnPostCreate(saved);

        internal void PerformResume()
        {
            OnResume();
            State = Resumed;
            DispatchFragmentState(Resumed);
            OnPostResume();
            Application?.Callbacks(c => c.OnActivityResumed(this));
            BuildOptionsMenu();
            var e = new AccessibilityEvent(EventTypes.WindowStateChanged);
            DispatchPopulateAccessibilityEvent(e);
        }

        internal void PerformPause()
        {
            DispatchFragmentState(Started);
            OnPause();
            State = Started;
            Application?.Callbacks(c => c.OnActivityPaused(this));
        }

        internal void PerformStop()
        {
            DispatchFragmentState(Created);
            OnStop();
            State = Created;
            Application?.Callbacks(c => c.OnActivityStopped(this));
        }

        internal void PerformDestroy()
        {
            DispatchFragmentState(None);
            OnDestroy();
            State = Destroyed;
            Application?.Callbacks(c => c.OnActivityDestroyed(this));
        }

        internal void PerformNewIntent(Intent intent) => OnNewIntent(intent);
    }
}
