// Stand-in for the Android resource table (aapt output): ids from the app's Resource class, values, styles and files read from the Resources folder.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;

namespace Android.Emulation
{
    internal static class ResourceTable
    {
        internal static readonly XNamespace AndroidNs = "http://schemas.android.com/apk/res/android";
        static readonly object Gate = new object();
        static bool _loaded;
        static readonly Dictionary<int, (string Type, string Name)> Names = new Dictionary<int, (string, string)>();
        static readonly Dictionary<(string, string), int> Ids = new Dictionary<(string, string), int>();
        static readonly Dictionary<(string, string), string> Values = new Dictionary<(string, string), string>();
        static readonly Dictionary<string, Style> Styles = new Dictionary<string, Style>(StringComparer.Ordinal);
        static readonly Dictionary<string, XDocument> Xml = new Dictionary<string, XDocument>();
        static int _nextId = 0x7f800000;

        internal sealed class Style
        {
            public string Parent;
            public readonly Dictionary<string, string> Items = new Dictionary<string, string>();
        }

        static readonly Dictionary<string, string> NestedToType = new Dictionary<string, string>
        {
            ["Animation"] = "anim", ["Animator"] = "animator", ["Attribute"] = "attr", ["Boolean"] = "bool",
            ["Color"] = "color", ["Dimension"] = "dimen", ["Drawable"] = "drawable", ["Id"] = "id",
            ["Integer"] = "integer", ["Layout"] = "layout", ["Menu"] = "menu", ["Mipmap"] = "mipmap",
            ["Raw"] = "raw", ["String"] = "string", ["Style"] = "style", ["Transition"] = "transition",
            ["Xml"] = "xml", ["Font"] = "font", ["Array"] = "array", ["Plurals"] = "plurals", ["Interpolator"] = "interpolator",
        };

        internal static string Normalize(string name) => name.Replace('.', '_');

        static void EnsureLoaded()
        {
            if (_loaded) return;
            lock (Gate)
            {
                if (_loaded) return;
                _loaded = true;
                var resourceClass = Device.ResourceClass ?? FindResourceClass();
                if (resourceClass != null)
                    foreach (var nested in resourceClass.GetNestedTypes())
                    {
                        if (!NestedToType.TryGetValue(nested.Name, out var type)) continue;
                        foreach (var f in nested.GetFields(BindingFlags.Public | BindingFlags.Static))
                            if (f.FieldType == typeof(int))
                            {
                                int id = (int)f.GetValue(null);
                                Names[id] = (type, f.Name);
                                Ids[(type, f.Name)] = id;
                            }
                    }
                LoadValues();
            }
        }

        static Type FindResourceClass()
        {
            Type fallback = null;
            foreach (var asm in AppDomain.CurrentDomain.GetAssemblies())
            {
                if (asm.IsDynamic) continue;
                var t = asm.GetType("AppCoreUI.DroidResources.Resource");
                if (t != null) return t;
                if (fallback == null)
                    try
                    {
                        fallback = asm.GetTypes().FirstOrDefault(x => x.Name == "Resource" && x.GetNestedType("Layout") != null && x.GetNestedType("Id") != null);
                    }
                    catch (ReflectionTypeLoadException) { }
            }
            return fallback;
        }

        static IEnumerable<string> Folders(string type)
        {
            var root = Device.ResourcesDirectory;
            if (!Directory.Exists(root)) return Enumerable.Empty<string>();
            // Qualified folders are tried shortest path first, so drawable comes before
            // drawable-hdpi. Android chooses among them by the device configuration instead.
            return Directory.GetDirectories(root)
                .Where(d => { var n = Path.GetFileName(d); return n.Equals(type, StringComparison.OrdinalIgnoreCase) || n.StartsWith(type + "-", StringComparison.OrdinalIgnoreCase); })
                .OrderBy(d => d.Length);
        }

        static void LoadValues()
        {
            // Only the unqualified values folder is read, so folders such as values-night or
            // values-en add nothing. Android instead takes values from the folder that best
            // matches the device configuration.
            var dir = Path.Combine(Device.ResourcesDirectory, "values");
            if (!Directory.Exists(dir)) return;
            foreach (var file in Directory.GetFiles(dir, "*.xml").OrderBy(f => f))
            {
                foreach (var e in XDocument.Load(file).Root.Elements())
                {
                    var name = (string)e.Attribute("name");
                    if (name == null) continue;
                    switch (e.Name.LocalName)
                    {
                        case "style":
                            var style = new Style { Parent = (string)e.Attribute("parent") };
                            if (style.Parent == null && name.Contains('.')) style.Parent = name.Substring(0, name.LastIndexOf('.'));
                            if (style.Parent != null) style.Parent = Normalize(style.Parent.Replace("@style/", ""));
                            foreach (var item in e.Elements("item"))
                                style.Items[(string)item.Attribute("name")] = item.Value.Trim();
                            Styles[Normalize(name)] = style;
                            Id("style", Normalize(name));
                            break;
                        case "declare-styleable":
                            foreach (var a in e.Elements("attr")) Id("attr", (string)a.Attribute("name"));
                            break;
                        case "attr":
                            Id("attr", name);
                            break;
                        case "item":
                            var t = (string)e.Attribute("type");
                            if (t != null) { Id(t, name); if (e.Value.Length > 0) Values[(t, name)] = e.Value.Trim(); }
                            break;
                        case "string":
                            Values[("string", name)] = Unescape(e.Value);
                            Id("string", name);
                            break;
                        default:
                            var type = e.Name.LocalName;
                            Values[(type, name)] = e.Value.Trim();
                            Id(type, name);
                            break;
                    }
                }
            }
        }

        static string Unescape(string s)
        {
            s = s.Trim();
            if (s.Length >= 2 && s[0] == '"' && s[s.Length - 1] == '"') s = s.Substring(1, s.Length - 2);
            return s.Replace("\\n", "\n").Replace("\\'", "'").Replace("\\\"", "\"").Replace("\\@", "@").Replace("\\?", "?");
        }

        /// <summary>The id of a resource, giving one to a name the Resource class does not list.</summary>
        internal static int Id(string type, string name)
        {
            // A name the Resource class does not list gets a new id, counting up from 0x7f800001.
            // Android behaves differently: its resource ids are all fixed when the app is built,
            // and a name with no resource has no id.
            if (!_loaded) EnsureLoaded();
            lock (Gate)
            {
                if (Ids.TryGetValue((type, name), out var id)) return id;
                id = ++_nextId;
                Ids[(type, name)] = id;
                Names[id] = (type, name);
                return id;
            }
        }

        internal static (string Type, string Name) Name(int id)
        {
            EnsureLoaded();
            lock (Gate)
                return Names.TryGetValue(id, out var n) ? n : throw new Android.Content.Res.Resources.NotFoundException("Resource ID #0x" + id.ToString("x"));
        }

        internal static bool TryName(int id, out (string Type, string Name) name)
        {
            EnsureLoaded();
            lock (Gate) return Names.TryGetValue(id, out name);
        }

        /// <summary>The id of an existing resource, or 0 (GetIdentifier).</summary>
        internal static int Find(string type, string name)
        {
            EnsureLoaded();
            lock (Gate)
                if (Ids.TryGetValue((type, name), out var id) && (type == "id" || type == "attr" || Exists(type, name))) return id;
            return Exists(type, name) ? Id(type, name) : 0;
        }

        static bool Exists(string type, string name) =>
            TryValue(type, name, out _) || (type == "style" && Styles.ContainsKey(name)) || FindFile(type, name) != null;

        internal static string FindFile(string type, string name)
        {
            foreach (var dir in Folders(type))
                foreach (var f in Directory.GetFiles(dir))
                {
                    var fn = Path.GetFileName(f);
                    var dot = fn.IndexOf('.');
                    if (string.Equals(dot < 0 ? fn : fn.Substring(0, dot), name, StringComparison.OrdinalIgnoreCase)) return f;
                }
            return null;
        }

        internal static XDocument LoadXml(int id)
        {
            var (type, name) = Name(id);
            var file = FindFile(type, name) ?? throw new Android.Content.Res.Resources.NotFoundException($"{type}/{name} has no file in {Device.ResourcesDirectory}");
            lock (Gate)
            {
                if (!Xml.TryGetValue(file, out var doc)) Xml[file] = doc = XDocument.Load(file);
                return doc;
            }
        }

        internal static string Value(int id)
        {
            var (type, name) = Name(id);
            EnsureLoaded();
            lock (Gate) if (Values.TryGetValue((type, name), out var v)) return v;
            throw new Android.Content.Res.Resources.NotFoundException($"{type}/{name}");
        }

        internal static bool TryValue(string type, string name, out string value)
        {
            EnsureLoaded();
            lock (Gate) return Values.TryGetValue((type, name), out value);
        }

        internal static Style GetStyle(string name)
        {
            EnsureLoaded();
            lock (Gate) return name != null && Styles.TryGetValue(name, out var s) ? s : null;
        }

        /// <summary>Parses "@type/name", "@+id/name", "?attr/name" or "?name": returns (isAttr, type, name) or null.</summary>
        internal static (bool Attr, string Type, string Name)? ParseRef(string raw)
        {
            if (string.IsNullOrEmpty(raw) || (raw[0] != '@' && raw[0] != '?') || raw == "@null") return null;
            bool attr = raw[0] == '?';
            var body = raw.Substring(1).TrimStart('+');
            if (body.StartsWith("android:")) return null;
            var slash = body.IndexOf('/');
            return slash < 0 ? (attr, "attr", body) : (attr, attr ? "attr" : body.Substring(0, slash), body.Substring(slash + 1));
        }

        internal static int ParseColor(string s)
        {
            s = s.Trim().TrimStart('#');
            if (s.Length == 3 || s.Length == 4) s = string.Concat(s.Select(c => new string(c, 2)));
            uint v = uint.Parse(s, NumberStyles.HexNumber);
            if (s.Length == 6) v |= 0xFF000000;
            return unchecked((int)v);
        }

        /// <summary>Pixels of a dimension ("16dp", "12sp", "@dimen/x", "match_parent").</summary>
        internal static int ParseDimension(string s)
        {
            if (string.IsNullOrEmpty(s)) return 0;
            if (s == "match_parent" || s == "fill_parent") return -1;
            if (s == "wrap_content") return -2;
            var r = ParseRef(s);
            if (r != null && !r.Value.Attr && TryValue(r.Value.Type, r.Value.Name, out var v)) return ParseDimension(v);
            // Every unit, including px, sp, pt, in and mm, is multiplied by Device.Density alone.
            // Android leaves px unscaled, scales sp by the font scale, and converts pt, in and mm
            // by the screen's dots per inch. For example, "16px" at density 2 gives 32 here, but
            // 16 on Android.
            var num = new string(s.TakeWhile(c => char.IsDigit(c) || c == '.' || c == '-').ToArray());
            return num.Length == 0 ? 0 : (int)Math.Round(float.Parse(num, CultureInfo.InvariantCulture) * Device.Density);
        }

        internal static string Package
        {
            get
            {
                if (Device.PackageName != null) return Device.PackageName;
                var manifest = Device.ManifestPath;
                if (!File.Exists(manifest)) throw new InvalidOperationException("No AndroidManifest.xml at " + manifest + "; set Device.PackageName");
                return Device.PackageName = (string)XDocument.Load(manifest).Root.Attribute("package");
            }
        }

        internal static string ManifestVersionName =>
            File.Exists(Device.ManifestPath) ? (string)XDocument.Load(Device.ManifestPath).Root.Attribute(AndroidNs + "versionName") : null;

        internal static XElement ManifestApplication =>
            File.Exists(Device.ManifestPath) ? XDocument.Load(Device.ManifestPath).Root.Element("application") : null;

        static int ThemeOf(XElement e)
        {
            var r = ParseRef((string)e?.Attribute(AndroidNs + "theme") ?? "");
            return r == null ? 0 : Id("style", Normalize(r.Value.Name));
        }

        internal static int ManifestApplicationTheme => ThemeOf(ManifestApplication);

        internal static int ManifestActivityTheme(Type activity) =>
            ThemeOf(ManifestApplication?.Elements("activity").FirstOrDefault(a =>
            {
                var n = (string)a.Attribute(AndroidNs + "name") ?? "";
                return n.Equals(activity.FullName, StringComparison.OrdinalIgnoreCase) || n.EndsWith("." + activity.Name, StringComparison.OrdinalIgnoreCase);
            }));

        internal static void Reset()
        {
            lock (Gate)
            {
                _loaded = false;
                Names.Clear(); Ids.Clear(); Values.Clear(); Styles.Clear(); Xml.Clear();
            }
        }
    }
}
