// Stand-in for Android.Content.Res: resources, themes and styled attributes read from the app's Resources folder.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Android.Emulation;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Util;

namespace Android.Content.Res
{
    public class Configuration : Java.Lang.Object
    {
    }

    public class Resources : Java.Lang.Object
    {
        internal static readonly Resources Shared = new Resources();
        internal Resources() { }

        public class NotFoundException : Java.Lang.Exception
        {
            public NotFoundException(string name) : base(name) { }
        }

        public int GetIdentifier(string name, string defType, string defPackage)
        {
            var colon = name.IndexOf(':');
            if (colon >= 0) { defPackage = name.Substring(0, colon); name = name.Substring(colon + 1); }
            var slash = name.IndexOf('/');
            if (slash >= 0) { defType = name.Substring(0, slash); name = name.Substring(slash + 1); }
            // A package other than the app's own gives 0 here, while Android can also find the
            // resources of other packages, such as the framework's android package.
            if (defPackage != null && defPackage != ResourceTable.Package) return 0;
            return ResourceTable.Find(defType, ResourceTable.Normalize(name));
        }

        public string GetString(int id) => ResourceTable.Value(id);


        internal static int ColorValue(string raw, Theme theme)
        {
            var r = ResourceTable.ParseRef(raw);
            if (r == null) return ResourceTable.ParseColor(raw);
            if (r.Value.Attr)
                return ColorValue(theme?.Lookup(r.Value.Name) ?? throw new NotFoundException("?attr/" + r.Value.Name), theme);
            return ResourceTable.TryValue(r.Value.Type, r.Value.Name, out var v) ? ColorValue(v, theme) : throw new NotFoundException(raw);
        }

        public Drawable GetDrawable(int id) => GetDrawable(id, null);
        public Drawable GetDrawable(int id, Theme theme) => DrawableLoader.Load(id, theme);

        public Theme NewTheme() => new Theme(this);

        public sealed class Theme : Java.Lang.Object
        {
            readonly List<string> _styles = new List<string>();
            internal Theme(Resources resources) { Resources = resources; }
            public Resources Resources { get; }
            internal Theme Fallback;

            /// <summary>
            /// The force flag is ignored: the latest style always wins in Lookup, while Android
            /// with force false keeps the values the theme already holds.
            /// </summary>
            public void ApplyStyle(int resId, bool force) => _styles.Add(ResourceTable.Name(resId).Name);
            internal void Replace(int resId) { _styles.Clear(); ApplyStyle(resId, true); }

            /// <summary>The raw value of a theme attribute ("#FF0000", "@color/x") or null.</summary>
            internal string Lookup(string attr)
            {
                for (int i = _styles.Count - 1; i >= 0; i--)
                {
                    var v = StyleValue(_styles[i], attr);
                    if (v != null) return v;
                }
                return Fallback?.Lookup(attr);
            }

            internal static string StyleValue(string styleName, string attr)
            {
                for (var s = ResourceTable.GetStyle(styleName); s != null; s = ResourceTable.GetStyle(s.Parent))
                    if (s.Items.TryGetValue(attr, out var v) || s.Items.TryGetValue("android:" + attr, out v)) return v;
                return null;
            }

            public bool ResolveAttribute(int resid, TypedValue outValue, bool resolveRefs)
            {
                var raw = Lookup(ResourceTable.Name(resid).Name);
                if (raw == null) return false;
                return outValue.Set(raw, this, resolveRefs);
            }
        }
    }
}

namespace Android.Util
{
    public enum DataType
    {
        Reference = 1, String = 3, Dimension = 5,
        IntDec = 16, IntBoolean = 18, IntColorArgb8 = 28,
        FirstColorInt = 28, LastColorInt = 31
    }

    public class TypedValue : Java.Lang.Object
    {
        public int Data { get; set; }
        public int ResourceId { get; set; }
        public DataType Type { get; set; }

        internal bool IsColor => Type >= DataType.FirstColorInt && Type <= DataType.LastColorInt;

        internal bool Set(string raw, Android.Content.Res.Resources.Theme theme, bool resolveRefs)
        {
            ResourceId = 0; Data = 0;
            var r = ResourceTable.ParseRef(raw);
            if (r != null)
            {
                if (r.Value.Attr)
                {
                    var v = theme?.Lookup(r.Value.Name);
                    return v != null && Set(v, theme, resolveRefs);
                }
                int id = ResourceTable.Id(r.Value.Type, ResourceTable.Normalize(r.Value.Name));
                if (!resolveRefs) { Type = DataType.Reference; Data = id; return true; }
                if (ResourceTable.TryValue(r.Value.Type, r.Value.Name, out var value) && r.Value.Type != "style")
                {
                    Set(value, theme, true);
                    ResourceId = id;
                    return true;
                }
                Type = DataType.String; ResourceId = id; Data = id;
                return true;
            }
            if (raw.StartsWith("#")) { Type = DataType.IntColorArgb8; Data = ResourceTable.ParseColor(raw); return true; }
            if (raw == "true" || raw == "false") { Type = DataType.IntBoolean; Data = raw == "true" ? -1 : 0; return true; }
            if (int.TryParse(raw, NumberStyles.Integer, CultureInfo.InvariantCulture, out var n)) { Type = DataType.IntDec; Data = n; return true; }
            if (raw.Length > 1 && char.IsDigit(raw[0]) && (raw.EndsWith("dp") || raw.EndsWith("sp") || raw.EndsWith("px") || raw.EndsWith("dip")))
            { Type = DataType.Dimension; Data = ResourceTable.ParseDimension(raw); return true; }
            Type = DataType.String;
            return true;
        }
    }
}
