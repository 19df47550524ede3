// Stand-in for the Android system side of an app's context: package, resources, theme, data folder, preferences and system services.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;

namespace Android.Emulation
{
    sealed class AppContextImpl : Context
    {
        Resources.Theme _theme;
        readonly Dictionary<string, Java.Lang.Object> _services = new Dictionary<string, Java.Lang.Object>();

        public override Resources Resources => Resources.Shared;
        public override Resources.Theme Theme
        {
            get
            {
                if (_theme == null)
                {
                    _theme = Resources.NewTheme();
                    var t = ResourceTable.ManifestApplicationTheme;
                    if (t != 0) _theme.ApplyStyle(t, true);
                }
                return _theme;
            }
        }
        // The same theme object changes, so activities already falling back to it see the new style.
        public override void SetTheme(int resid) => Theme.Replace(resid);
        public override string PackageName => ResourceTable.Package;
        public override Context ApplicationContext => (Context)Device.Application ?? this;
        public override ISharedPreferences GetSharedPreferences(string name, FileCreationMode mode) =>
            SharedPreferences.Open(Path.Combine(DataPath, "shared_prefs", name + ".xml"));
        public override void StartActivity(Intent intent) => Device.StartActivity(intent);
        public override Permission CheckSelfPermission(string permission) => Device.GetPermission(permission) == true ? Permission.Granted : Permission.Denied;
        public override string DataPath => Directory.CreateDirectory(Device.DataDirectory).FullName;

        public override Java.Lang.Object GetSystemService(string name)
        {
            lock (_services)
            {
                if (_services.TryGetValue(name, out var s)) return s;
                switch (name)
                {
                    case NotificationService: s = new Android.App.NotificationManager(); break;
                    case LayoutInflaterService: s = Android.Views.LayoutInflater.Create(ApplicationContext); break;
                    case LocationService: s = new Android.Locations.LocationManager(); break;
                    case AccessibilityService: s = new Android.Views.Accessibility.AccessibilityManager(); break;
                    // Only these four names give a service here; the other names Android knows,
                    // such as vibrator or connectivity, give null in this stub.
                    default: return null;
                }
                return _services[name] = s;
            }
        }
    }

    /// <summary>Preferences kept in memory and written to an Android-style XML file in the data folder.</summary>
    sealed class SharedPreferences : Java.Lang.Object, ISharedPreferences
    {
        static readonly Dictionary<string, SharedPreferences> Open_ = new Dictionary<string, SharedPreferences>();
        readonly string _file;
        readonly Dictionary<string, object> _map = new Dictionary<string, object>();

        internal static SharedPreferences Open(string file)
        {
            lock (Open_)
            {
                if (!Open_.TryGetValue(file, out var p)) Open_[file] = p = new SharedPreferences(file);
                return p;
            }
        }

        internal static void ForgetAll() { lock (Open_) Open_.Clear(); }

        SharedPreferences(string file)
        {
            _file = file;
            if (!File.Exists(file)) return;
            foreach (var e in XDocument.Load(file).Root.Elements())
            {
                var key = (string)e.Attribute("name");
                var v = (string)e.Attribute("value");
                // Only string, boolean, int, long and float entries are read; Android also stores
                // string sets, which this stub skips.
                switch (e.Name.LocalName)
                {
                    case "string": _map[key] = e.Value; break;
                    case "boolean": _map[key] = v == "true"; break;
                    case "int": _map[key] = int.Parse(v, CultureInfo.InvariantCulture); break;
                    case "long": _map[key] = long.Parse(v, CultureInfo.InvariantCulture); break;
                    case "float": _map[key] = float.Parse(v, CultureInfo.InvariantCulture); break;
                }
            }
        }

        public bool Contains(string key) { lock (_map) return _map.ContainsKey(key); }
        /// <summary>
        /// A stored value of another type throws InvalidCastException here, where Android throws
        /// ClassCastException.
        /// </summary>
        T Get<T>(string key, T def) { lock (_map) return _map.TryGetValue(key, out var v) ? (v is T t ? t : throw new InvalidCastException($"{key} is a {v.GetType().Name}")) : def; }
        public bool GetBoolean(string key, bool defValue) => Get(key, defValue);
        public string GetString(string key, string defValue) => Get(key, defValue);
        public ISharedPreferencesEditor Edit() => new Editor(this);

        void Write()
        {
            XElement root;
            lock (_map)
                root = new XElement("map", _map.Select(kv => kv.Value is string s
                    ? new XElement("string", new XAttribute("name", kv.Key), s)
                    : new XElement(kv.Value is bool ? "boolean" : kv.Value is int ? "int" : kv.Value is long ? "long" : "float",
                        new XAttribute("name", kv.Key), new XAttribute("value", Convert.ToString(kv.Value, CultureInfo.InvariantCulture).ToLowerInvariant()))));
            Directory.CreateDirectory(Path.GetDirectoryName(_file));
            lock (this) new XDocument(new XDeclaration("1.0", "utf-8", "yes"), root).Save(_file);
        }

        sealed class Editor : Java.Lang.Object, ISharedPreferencesEditor
        {
            readonly SharedPreferences _p;
            readonly Dictionary<string, object> _changes = new Dictionary<string, object>();
            public Editor(SharedPreferences p) { _p = p; }
            ISharedPreferencesEditor Put(string key, object value) { _changes[key] = value; return this; }
            public ISharedPreferencesEditor PutBoolean(string key, bool value) => Put(key, value);
            public ISharedPreferencesEditor PutString(string key, string value) => Put(key, value);
            public ISharedPreferencesEditor Remove(string key) => Put(key, this);
            public bool Commit()
            {
                lock (_p._map)
                {
                    foreach (var kv in _changes)
                        if (kv.Value == this || kv.Value == null) _p._map.Remove(kv.Key); else _p._map[kv.Key] = kv.Value;
                }
                _p.Write();
                // A failed write throws out of Commit here, rather than giving Android's false
                // result.
                return true;
            }
            /// <summary>
            /// Apply writes the file at once on the calling thread, while Android writes it to disk
            /// in the background.
            /// </summary>
            public void Apply() => Commit();
        }
    }
}
