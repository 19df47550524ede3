// Stand-in for Android.Content: contexts, intents, shared preferences and dialogs' interfaces.
using System;
using System.Collections.Generic;
using Android.Content.PM;
using Android.Content.Res;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;

namespace Android.Content
{
    public abstract class Context : Java.Lang.Object
    {
        public const string NotificationService = "notification";
        public const string LayoutInflaterService = "layout_inflater";
        public const string LocationService = "location";
        public const string AccessibilityService = "accessibility";

        protected Context() { }
        protected Context(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public abstract Resources Resources { get; }
        public abstract Resources.Theme Theme { get; }
        public abstract void SetTheme(int resid);
        public abstract string PackageName { get; }
        public abstract Context ApplicationContext { get; }
        public abstract ISharedPreferences GetSharedPreferences(string name, FileCreationMode mode);
        public abstract Java.Lang.Object GetSystemService(string name);
        public Android.Content.PM.PackageManager PackageManager => new Android.Content.PM.PackageManager();
        public abstract void StartActivity(Intent intent);
        public abstract Permission CheckSelfPermission(string permission);
        /// <summary>The app's private data folder (the parent of FilesDir and shared_prefs).</summary>
        public abstract string DataPath { get; }

        public string FilesDirPath => System.IO.Directory.CreateDirectory(System.IO.Path.Combine(DataPath, "files")).FullName;
        public Java.IO.File FilesDir => new Java.IO.File(FilesDirPath);
        public string GetString(int resId) => Resources.GetString(resId);
        public Drawable GetDrawable(int id) => Resources.GetDrawable(id, Theme);
    }

    public class ContextWrapper : Context
    {
        public ContextWrapper(Context @base) { BaseContext = @base; }
        protected ContextWrapper(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public Context BaseContext { get; private set; }
        protected virtual void AttachBaseContext(Context @base) { BaseContext = @base; }
        internal void Attach(Context @base) => AttachBaseContext(@base);

        public override Resources Resources => BaseContext.Resources;
        public override Resources.Theme Theme => BaseContext.Theme;
        public override void SetTheme(int resid) => BaseContext.SetTheme(resid);
        public override string PackageName => BaseContext.PackageName;
        public override Context ApplicationContext => BaseContext.ApplicationContext;
        public override ISharedPreferences GetSharedPreferences(string name, FileCreationMode mode) => BaseContext.GetSharedPreferences(name, mode);
        public override Java.Lang.Object GetSystemService(string name) => BaseContext.GetSystemService(name);
        public override void StartActivity(Intent intent) => BaseContext.StartActivity(intent);
        public override Permission CheckSelfPermission(string permission) => BaseContext.CheckSelfPermission(permission);
        public override string DataPath => BaseContext.DataPath;
    }

    public enum FileCreationMode { Private = 0 }

    public class Intent : Java.Lang.Object
    {
        public const string ActionView = "android.intent.action.VIEW";
        public const string ActionDial = "android.intent.action.DIAL";
        public const string ActionSend = "android.intent.action.SEND";
        public const string CategoryBrowsable = "android.intent.category.BROWSABLE";
        public const string CategoryDefault = "android.intent.category.DEFAULT";

        public Intent(string action) { Action = action; }
        public Intent(string action, Android.Net.Uri uri) { Action = action; Data = uri; }
        /// <summary>
        /// The context is ignored and the component is kept as a Type here, while Android takes the
        /// context's package to name the component class; Action stays null.
        /// </summary>
        public Intent(Context packageContext, Type type) { Component = type; }

        public string Action { get; set; }
        public Android.Net.Uri Data { get; set; }
        /// <summary>The activity class this intent names, if explicit.</summary>
        public Type Component { get; set; }
        public ICollection<string> Categories { get; } = new List<string>();
        public Bundle Extras { get; private set; }

        public Intent SetData(Android.Net.Uri data) { Data = data; return this; }
        Bundle E => Extras ?? (Extras = new Bundle());
        public Intent PutExtra(string name, string value) { E.PutString(name, value); return this; }
        public override string ToString() => $"Intent {{ act={Action} dat={Data} cmp={Component?.Name} }}";
    }

    public class ActivityNotFoundException : Java.Lang.Exception
    {
        public ActivityNotFoundException(string message) : base(message) { }
    }

    public interface ISharedPreferences : IJavaObject
    {
        bool Contains(string key);
        ISharedPreferencesEditor Edit();
        bool GetBoolean(string key, bool defValue);
        string GetString(string key, string defValue);
    }

    public interface ISharedPreferencesEditor : IJavaObject
    {
        ISharedPreferencesEditor PutBoolean(string key, bool value);
        ISharedPreferencesEditor PutString(string key, string value);
        ISharedPreferencesEditor Remove(string key);
        bool Commit();
        void Apply();
    }

    public interface IDialogInterface : IJavaObject
    {
    }
}

namespace Android.Content.PM
{
    public enum Permission { Granted = 0, Denied = -1 }

    [System.Flags]
    public enum PackageInfoFlags { }

    /// <summary>The installed app's package, as its manifest describes it.</summary>
    public class PackageManager : Java.Lang.Object
    {
        /// <summary>
        /// Any package name gets an answer and the flags are ignored here, while Android throws
        /// PackageManager.NameNotFoundException for a package that is not installed.
        /// </summary>
        public PackageInfo GetPackageInfo(string packageName, PackageInfoFlags flags) =>
            new PackageInfo { PackageName = packageName, VersionName = Android.Emulation.ResourceTable.ManifestVersionName };
    }

    public class PackageInfo : Java.Lang.Object
    {
        public string PackageName { get; set; }
        public string VersionName { get; set; }
    }
}
