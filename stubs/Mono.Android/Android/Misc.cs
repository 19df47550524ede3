// Stand-in for the small Android namespaces: Database, Net, Net.Http, Transitions, Provider.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Views;

namespace Android.Database
{
    public abstract class DataSetObserver : Java.Lang.Object
    {
        public virtual void OnChanged() { }
        public virtual void OnInvalidated() { }
    }
}

namespace Android.Net
{
    public abstract class Uri : Java.Lang.Object
    {
        public static Uri Parse(string uriString) => new StringUri(uriString);
        public abstract string Scheme { get; }

        sealed class StringUri : Uri
        {
            readonly string _s;
            readonly System.Uri _u;
            public StringUri(string s) { _s = s; System.Uri.TryCreate(s, UriKind.Absolute, out _u); }
            public override string Scheme => _u?.Scheme ?? (_s.Contains(':') ? _s.Substring(0, _s.IndexOf(':')) : null);
            public override string ToString() => _s;
            public override bool Equals(object obj) => obj is StringUri o && o._s == _s;
            public override int GetHashCode() => _s.GetHashCode();
        }
    }
}

namespace Android.Net.Http
{
    public class SslError : Java.Lang.Object
    {
    }
}

namespace Android.Transitions
{
    public abstract class Transition : Java.Lang.Object
    {
        readonly List<View> _targets = new List<View>();
        public Transition AddTarget(View target) { _targets.Add(target); return this; }
    }

    public class TransitionSet : Transition { }

    public class TransitionInflater : Java.Lang.Object
    {
        TransitionInflater() { }
        public static TransitionInflater From(Context context) => new TransitionInflater();
        public Transition InflateTransition(int resource) { Android.Emulation.ResourceTable.LoadXml(resource); return new TransitionSet(); }
    }

    /// <summary>Nothing is drawn, so a delayed transition has nothing to animate: the next change shows at once.</summary>
    public static class TransitionManager
    {
        public static void BeginDelayedTransition(ViewGroup sceneRoot) { }
        public static void BeginDelayedTransition(ViewGroup sceneRoot, Transition transition) { }
    }
}

namespace Android.Provider
{
    public static class Settings
    {
        public const string ActionApplicationDetailsSettings = "android.settings.APPLICATION_DETAILS_SETTINGS";
    }
}
