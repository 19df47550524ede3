// Stand-in for the small Android namespaces: Database, Net, Net.Http, Transitions, Provider.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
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
        public abstract string Host { get; }
        public abstract string Path { get; }
        public abstract string Query { get; }
        public abstract string GetQueryParameter(string key);
        public abstract IList<string> PathSegments { get; }

        sealed class StringUri : Uri
        {
            readonly string _s;
            readonly System.Uri _u;
            public StringUri(string s) { _s = s; System.Uri.TryCreate(s, UriKind.Absolute, out _u); }
            public override string Scheme => _u?.Scheme ?? (_s.Contains(':') ? _s.Substring(0, _s.IndexOf(':')) : null);
            public override string Host => _u != null && _u.HostNameType != UriHostNameType.Unknown ? _u.Host : null;
            public override string Path => _u?.AbsolutePath;
            public override string Query => _u == null || _u.Query.Length == 0 ? null : WebUtility.UrlDecode(_u.Query.Substring(1));
            public override IList<string> PathSegments => (_u?.AbsolutePath ?? "").Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries).Select(WebUtility.UrlDecode).ToList();
            public override string GetQueryParameter(string key) =>
                (_u?.Query ?? "").TrimStart('?').Split('&').Select(p => p.Split(new[] { '=' }, 2))
                    .Where(p => WebUtility.UrlDecode(p[0]) == key).Select(p => p.Length > 1 ? WebUtility.UrlDecode(p[1]) : "").FirstOrDefault();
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
        public SslError(string url) { Url = url; }
        public string Url { get; }
    }
}

namespace Android.Transitions
{
    public abstract class Transition : Java.Lang.Object
    {
        readonly List<View> _targets = new List<View>();
        public IList<View> Targets => _targets;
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
        public const string ActionLocationSourceSettings = "android.settings.LOCATION_SOURCE_SETTINGS";
    }
}
