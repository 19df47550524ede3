// Stand-in for Android.App: the application, services, dialogs, notifications and the manifest attributes.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Emulation;
using Android.OS;
using Android.Runtime;
using Android.Views;

namespace Android.App
{
    public class Application : ContextWrapper
    {
        readonly List<IActivityLifecycleCallbacks> _callbacks = new List<IActivityLifecycleCallbacks>();

        public Application() : base((Android.Content.Context)null) { Init(); }
        protected Application(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { Init(); }

        void Init()
        {
            Attach(Device.AppContext);
            if (Device.Application == null) Device.Application = this;
            var mainThread = Looper.MainLooper;
        }

        /// <summary>The application context (the first Application created).</summary>
        public static Android.Content.Context Context => Device.Application;

        public override Android.Content.Context ApplicationContext => this;
        public virtual void OnCreate() { }

        public interface IActivityLifecycleCallbacks : IJavaObject
        {
            void OnActivityCreated(Activity activity, Bundle savedInstanceState);
            void OnActivityStarted(Activity activity);
            void OnActivityResumed(Activity activity);
            void OnActivityPaused(Activity activity);
            void OnActivityStopped(Activity activity);
            void OnActivityDestroyed(Activity activity);
        }

        public void RegisterActivityLifecycleCallbacks(IActivityLifecycleCallbacks callback) => _callbacks.Add(callback);
        public void UnregisterActivityLifecycleCallbacks(IActivityLifecycleCallbacks callback) => _callbacks.Remove(callback);
        internal void Callbacks(Action<IActivityLifecycleCallbacks> a) { foreach (var c in _callbacks.ToArray()) a(c); }
    }

    public abstract class Service : ContextWrapper
    {
        protected Service() : base((Context)null) { Attach(Device.AppContext); }
        public virtual void OnCreate() { }
    }

    public class Dialog : Java.Lang.Object, IDialogInterface
    {
        bool _created;
        public Dialog(Context context) : this(context, 0) { }
        public Dialog(Context context, int themeResId)
        {
            Context = themeResId == 0 ? context : new ContextThemeWrapper(context, themeResId);
            Window = new Window(Context);
            OwnerActivity = context as Activity;
        }

        public Context Context { get; }
        public Window Window { get; }
        public Activity OwnerActivity { get; set; }
        public bool IsShowing { get; private set; }
        public bool Cancelable { get; private set; } = true;
        /// <summary>The title set with SetTitle.</summary>
        public string Title { get; private set; }
        public event EventHandler ShowEvent, DismissEvent, CancelEvent;
        internal Action<IDialogInterface> Dismissed, Canceled;

        public virtual void SetTitle(string title) => Title = title;
        public void SetTitle(int titleId) => SetTitle(Context.GetString(titleId));
        public void SetCancelable(bool flag) => Cancelable = flag;

        public void SetContentView(View view)
        {
            var decor = (ViewGroup)Window.DecorView;
            decor.RemoveAllViews();
            decor.AddView(view);
        }

        protected virtual void OnCreate(Bundle savedInstanceState) { }
        protected virtual void OnStart() { }
        protected virtual void OnStop() { }

        public virtual void Show()
        {
            if (IsShowing) return;
            if (!_created) { _created = true; OnCreate(null); }
            OnStart();
            IsShowing = true;
            Device.ShowDialog(this);
            ShowEvent?.Invoke(this, EventArgs.Empty);
        }

        public void Hide() { if (IsShowing) { IsShowing = false; Device.HideDialog(this); } }

        public virtual void Dismiss()
        {
            if (!_created) return;
            bool wasShowing = IsShowing;
            IsShowing = false;
            _created = false;
            Device.HideDialog(this);
            if (wasShowing) OnStop();
            DismissEvent?.Invoke(this, EventArgs.Empty);
            Dismissed?.Invoke(this);
        }

        public virtual void Cancel()
        {
            CancelEvent?.Invoke(this, EventArgs.Empty);
            Canceled?.Invoke(this);
            Dismiss();
        }

        public virtual void OnBackPressed() { if (Cancelable) Cancel(); }
    }

    public enum NotificationImportance { Default = 3 }

    public class NotificationChannel : Java.Lang.Object
    {
        public NotificationChannel(string id, string name, NotificationImportance importance) { Id = id; Name = name; Importance = importance; }
        public string Id { get; }
        public string Name { get; }
        public NotificationImportance Importance { get; }
        public string Description { get; set; }
    }

    public class NotificationManager : Java.Lang.Object
    {
        readonly List<NotificationChannel> _channels = new List<NotificationChannel>();
        internal NotificationManager() { }
        public void CreateNotificationChannel(NotificationChannel channel)
        {
            // A channel whose id already exists is replaced whole here, importance included, while
            // Android keeps the existing channel and updates only some of its fields, such as its
            // name and description.
            _channels.RemoveAll(c => c.Id == channel.Id);
            _channels.Add(channel);
        }
    }

    /// <summary>
    /// Only Theme is offered here; the Xamarin.Android attribute has many more manifest properties,
    /// such as Label and Icon.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Assembly)]
    public sealed class ApplicationAttribute : Attribute
    {
        public string Theme { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ServiceAttribute : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class IntentFilterAttribute : Attribute
    {
        public IntentFilterAttribute(string[] actions) { Actions = actions; }
        public string[] Actions { get; }
        public string[] Categories { get; set; }
        public string DataScheme { get; set; }
        public string DataHost { get; set; }
        public bool AutoVerify { get; set; }
    }
}
