// Stand-in for Android.Util.IAttributeSet: the attributes of one element of a layout, as the inflater read them.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using Android.Content;
using Android.Emulation;

namespace Android.Util
{
    public interface IAttributeSet : Android.Runtime.IJavaObject
    {
        int AttributeCount { get; }
        string GetAttributeName(int index);
        string GetAttributeValue(int index);
        string GetAttributeValue(string namespaceURI, string name);
        int GetAttributeResourceValue(int index, int defaultValue);
    }

    public static class Log
    {
        public static int Debug(string tag, string msg) { Console.Error.WriteLine($"D/{tag}: {msg}"); return 0; }
        public static int Info(string tag, string msg) { Console.Error.WriteLine($"I/{tag}: {msg}"); return 0; }
        public static int Warn(string tag, string msg) { Console.Error.WriteLine($"W/{tag}: {msg}"); return 0; }
        public static int Error(string tag, string msg) { Console.Error.WriteLine($"E/{tag}: {msg}"); return 0; }
    }

    sealed class XmlAttributeSet : Java.Lang.Object, IAttributeSet
    {
        readonly List<(string Ns, string Name, string Value)> _items;
        readonly string _style;
        readonly string _position;

        internal XmlAttributeSet(XElement element)
        {
            ElementName = element.Name.LocalName == "view" ? (string)element.Attribute("class") : element.Name.LocalName;
            _items = element.Attributes().Where(a => !a.IsNamespaceDeclaration)
                .Select(a => (a.Name.NamespaceName, a.Name.LocalName, a.Value)).ToList();
            var style = ResourceTable.ParseRef(_items.FirstOrDefault(a => a.Name == "style" && a.Ns == "").Value ?? "");
            _style = style == null ? null : ResourceTable.Normalize(style.Value.Name);
            var li = (IXmlLineInfo)element;
            _position = $"{element.Document?.BaseUri} line #{li.LineNumber}: <{element.Name.LocalName}>";
        }

        internal string ElementName { get; }

        /// <summary>An attribute by its name in any namespace (android first), then the element's style.</summary>
        internal string Get(string name)
        {
            string other = null;
            foreach (var a in _items)
                if (a.Name == name)
                {
                    if (a.Ns == ResourceTable.AndroidNs.NamespaceName) return a.Value;
                    other = other ?? a.Value;
                }
            return other ?? (_style != null ? Android.Content.Res.Resources.Theme.StyleValue(_style, name) : null);
        }

        public int AttributeCount => _items.Count;
        public string GetAttributeName(int index) => _items[index].Name;
        public string GetAttributeValue(int index) => _items[index].Value;
        public string GetAttributeValue(string namespaceURI, string name) =>
            _items.Where(a => a.Name == name && (namespaceURI == null || a.Ns == namespaceURI)).Select(a => a.Value).FirstOrDefault();
        public int GetAttributeResourceValue(int index, int defaultValue) => RefId(_items[index].Value, defaultValue);
        public int GetAttributeResourceValue(string namespaceURI, string attribute, int defaultValue) => RefId(GetAttributeValue(namespaceURI, attribute), defaultValue);
        public string PositionDescription => _position;

        static int RefId(string raw, int defaultValue)
        {
            var r = ResourceTable.ParseRef(raw ?? "");
            return r == null || r.Value.Attr ? defaultValue : ResourceTable.Id(r.Value.Type, ResourceTable.Normalize(r.Value.Name));
        }

        // Typed readers for the views' constructors.
        internal static string Raw(IAttributeSet a, string name) => a is XmlAttributeSet x ? x.Get(name) : a?.GetAttributeValue(null, name);

        internal static string Text(Context c, IAttributeSet a, string name)
        {
            var raw = Raw(a, name);
            if (raw == null) return null;
            var r = ResourceTable.ParseRef(raw);
            if (r == null) return raw.StartsWith("\\@") || raw.StartsWith("\\?") ? raw.Substring(1) : raw;
            if (r.Value.Attr) return c.Theme.Lookup(r.Value.Name);
            return ResourceTable.TryValue(r.Value.Type, r.Value.Name, out var v) ? v : raw;
        }

        internal static int Ref(IAttributeSet a, string name) => RefId(Raw(a, name), 0);
        internal static int Dim(IAttributeSet a, string name, int def) { var r = Raw(a, name); return r == null ? def : ResourceTable.ParseDimension(r); }
        internal static bool Bool(IAttributeSet a, string name, bool def) { var r = Raw(a, name); return r == null ? def : r == "true"; }

        internal static Android.Graphics.Drawables.Drawable Drawable(Context c, IAttributeSet a, string name)
        {
            var raw = Raw(a, name);
            if (raw == null || raw == "@null") return null;
            var tv = new TypedValue();
            if (!tv.Set(raw, c.Theme, true)) return null;
            if (tv.ResourceId != 0 && ResourceTable.Name(tv.ResourceId).Type != "color") return c.Resources.GetDrawable(tv.ResourceId, c.Theme);
            return tv.IsColor ? new Android.Graphics.Drawables.ColorDrawable(new Android.Graphics.Color(tv.Data)) : null;
        }

        internal static int? Color(Context c, IAttributeSet a, string name)
        {
            var raw = Raw(a, name);
            return raw == null || raw.StartsWith("@android:") ? (int?)null : Android.Content.Res.Resources.ColorValue(raw, c.Theme);
        }
    }
}
