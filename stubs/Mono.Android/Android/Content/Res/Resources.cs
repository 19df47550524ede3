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
            public NotFoundException() : base(null) { }
            public NotFoundException(string name) : base(name) { }
        }

        public Configuration Configuration { get; } = new Configuration();
        public DisplayMetrics DisplayMetrics { get; } = new DisplayMetrics();

        public int GetIdentifier(string name, string defType, string defPackage)
        {
            var colon = name.IndexOf(':');
            if (colon >= 0) { defPackage = name.Substring(0, colon); name = name.Substring(colon + 1); }
            var slash = name.IndexOf('/');
            if (slash >= 0) { defType = name.Substring(0, slash); name = name.Substring(slash + 1); }
            if (defPackage != null && defPackage != ResourceTable.Package) return 0;
            return ResourceTable.Find(defType, ResourceTable.Normalize(name));
        }

        public string GetResourceName(int resid) { var n = ResourceTable.Name(resid); return $"{ResourceTable.Package}:{n.Type}/{n.Name}"; }
        public string GetResourceEntryName(int resid) => ResourceTable.Name(resid).Name;
        public string GetResourceTypeName(int resid) => ResourceTable.Name(resid).Type;

        public string GetString(int id) => ResourceTable.Value(id);
        public string GetString(int id, params object[] formatArgs) => JavaFormat.Format(GetString(id), formatArgs);
        public bool GetBoolean(int id) => bool.Parse(ResourceTable.Value(id));
        public int GetInteger(int id) => int.Parse(ResourceTable.Value(id), CultureInfo.InvariantCulture);
        public float GetDimension(int id) => ResourceTable.ParseDimension(ResourceTable.Value(id));
        public int GetDimensionPixelSize(int id) => (int)GetDimension(id);
        public int GetDimensionPixelOffset(int id) => (int)GetDimension(id);

        public Color GetColor(int id) => GetColor(id, null);
        public Color GetColor(int id, Theme theme) => new Color(ColorValue(ResourceTable.Value(id), theme));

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

            public void ApplyStyle(int resId, bool force) => _styles.Add(ResourceTable.Name(resId).Name);
            internal void Replace(int resId) { _styles.Clear(); ApplyStyle(resId, true); }
            public void SetTo(Theme other) { _styles.Clear(); _styles.AddRange(other._styles); Fallback = other.Fallback; }
            internal bool IsEmpty => _styles.Count == 0;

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

            public TypedArray ObtainStyledAttributes(int[] attrs) => ObtainStyledAttributes(null, attrs, 0, 0);

            public TypedArray ObtainStyledAttributes(IAttributeSet set, int[] attrs, int defStyleAttr, int defStyleRes)
            {
                var values = new TypedValue[attrs.Length];
                string defStyle = defStyleRes != 0 ? ResourceTable.Name(defStyleRes).Name : null;
                if (defStyleAttr != 0)
                {
                    var r = ResourceTable.ParseRef(Lookup(ResourceTable.Name(defStyleAttr).Name) ?? "");
                    if (r != null) defStyle = ResourceTable.Normalize(r.Value.Name);
                }
                for (int i = 0; i < attrs.Length; i++)
                {
                    var name = ResourceTable.Name(attrs[i]).Name;
                    var raw = (set as XmlAttributeSet)?.Get(name) ?? set?.GetAttributeValue(null, name)
                              ?? (defStyle != null ? StyleValue(defStyle, name) : null) ?? Lookup(name);
                    if (raw == null) continue;
                    var tv = new TypedValue();
                    if (tv.Set(raw, this, true)) values[i] = tv;
                }
                return new TypedArray(this, values);
            }
        }
    }

    public class TypedArray : Java.Lang.Object
    {
        readonly Resources.Theme _theme;
        readonly TypedValue[] _values;
        internal TypedArray(Resources.Theme theme, TypedValue[] values) { _theme = theme; _values = values; }

        public int Length() => _values.Length;
        public bool HasValue(int index) => _values[index] != null;
        public int GetColor(int index, int defValue) => _values[index] != null && _values[index].IsColor ? _values[index].Data : defValue;
        public int GetResourceId(int index, int defValue) => _values[index]?.ResourceId is int id && id != 0 ? id : defValue;
        public string GetString(int index) => _values[index]?.CoerceToString();
        public bool GetBoolean(int index, bool defValue) => _values[index]?.Type == DataType.IntBoolean ? _values[index].Data != 0 : defValue;
        public int GetInt(int index, int defValue) => _values[index]?.Type == DataType.IntDec ? _values[index].Data : defValue;
        public int GetDimensionPixelSize(int index, int defValue) => _values[index]?.Type == DataType.Dimension ? _values[index].Data : defValue;
        public float GetDimension(int index, float defValue) => GetDimensionPixelSize(index, (int)defValue);
        public Drawable GetDrawable(int index)
        {
            var v = _values[index];
            if (v == null) return null;
            if (v.ResourceId != 0 && ResourceTable.Name(v.ResourceId).Type != "color") return DrawableLoader.Load(v.ResourceId, _theme);
            return v.IsColor ? new ColorDrawable(new Color(v.Data)) : null;
        }
        public void Recycle() { }
    }
}

namespace Android.Util
{
    public enum DataType
    {
        Null = 0, Reference = 1, Attribute = 2, String = 3, Float = 4, Dimension = 5, Fraction = 6,
        IntDec = 16, IntHex = 17, IntBoolean = 18, IntColorArgb8 = 28, IntColorRgb8 = 29, IntColorArgb4 = 30, IntColorRgb4 = 31,
        FirstColorInt = 28, LastColorInt = 31, FirstInt = 16, LastInt = 31
    }

    public enum ComplexUnitType { Px = 0, Dip = 1, Sp = 2, Pt = 3, In = 4, Mm = 5 }

    public class DisplayMetrics : Java.Lang.Object
    {
        public float Density => Device.Density;
        public float ScaledDensity => Device.Density;
        public int WidthPixels => Device.ScreenWidth;
        public int HeightPixels => Device.ScreenHeight;
    }

    public class TypedValue : Java.Lang.Object
    {
        public int Data { get; set; }
        public int ResourceId { get; set; }
        public DataType Type { get; set; }
        string _string;

        internal bool IsColor => Type >= DataType.FirstColorInt && Type <= DataType.LastColorInt;
        public string CoerceToString() => _string ?? (IsColor ? "#" + Data.ToString("x8") : Data.ToString(CultureInfo.InvariantCulture));

        public static float ApplyDimension(ComplexUnitType unit, float value, DisplayMetrics metrics) =>
            unit == ComplexUnitType.Px ? value : value * metrics.Density;

        internal bool Set(string raw, Android.Content.Res.Resources.Theme theme, bool resolveRefs)
        {
            _string = null; ResourceId = 0; Data = 0;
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
                Type = DataType.String; _string = ResourceTable.FindFile(r.Value.Type, r.Value.Name) ?? raw; ResourceId = id; Data = id;
                return true;
            }
            if (raw.StartsWith("#")) { Type = DataType.IntColorArgb8; Data = ResourceTable.ParseColor(raw); return true; }
            if (raw == "true" || raw == "false") { Type = DataType.IntBoolean; Data = raw == "true" ? -1 : 0; return true; }
            if (int.TryParse(raw, NumberStyles.Integer, CultureInfo.InvariantCulture, out var n)) { Type = DataType.IntDec; Data = n; return true; }
            if (raw.Length > 1 && char.IsDigit(raw[0]) && (raw.EndsWith("dp") || raw.EndsWith("sp") || raw.EndsWith("px") || raw.EndsWith("dip")))
            { Type = DataType.Dimension; Data = ResourceTable.ParseDimension(raw); return true; }
            Type = DataType.String; _string = raw;
            return true;
        }
    }
}
