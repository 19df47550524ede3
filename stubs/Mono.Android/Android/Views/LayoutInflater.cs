// Stand-in for Android.Views.LayoutInflater: builds views from the layout XML in the Resources folder.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.Content;
using Android.Emulation;
using Android.Util;

namespace Android.Views
{
    public class InflateException : Exception
    {
        public InflateException(string message, Exception inner = null) : base(message, inner) { }
    }

    public class LayoutInflater : Java.Lang.Object
    {
        public interface IFactory : Android.Runtime.IJavaObject { View OnCreateView(string name, Context context, IAttributeSet attrs); }
        public interface IFactory2 : IFactory { View OnCreateView(View parent, string name, Context context, IAttributeSet attrs); }

        /// <summary>
        /// Here the class is concrete and can be built directly; in Android LayoutInflater is
        /// abstract and CloneInContext must be overridden.
        /// </summary>
        protected LayoutInflater(Context context) { Context = context; }
        protected LayoutInflater(LayoutInflater original, Context newContext) { Context = newContext; Factory = original.Factory; Factory2 = original.Factory2; }

        public Context Context { get; }
        public IFactory Factory { get; set; }
        public IFactory2 Factory2 { get; set; }

        /// <summary>
        /// When the context has no inflater service a new one is made; Android's
        /// LayoutInflater.from throws an AssertionError instead.
        /// </summary>
        public static LayoutInflater From(Context context) => (LayoutInflater)context.GetSystemService(Context.LayoutInflaterService) ?? new LayoutInflater(context);
        internal static LayoutInflater Create(Context context) => new LayoutInflater(context);
        public virtual LayoutInflater CloneInContext(Context newContext) => new LayoutInflater(this, newContext);

        public View Inflate(int resource, ViewGroup root) => Inflate(resource, root, root != null);

        public View Inflate(int resource, ViewGroup root, bool attachToRoot)
        {
            var el = ResourceTable.LoadXml(resource).Root;
            if (el.Name.LocalName == "merge")
            {
                if (root == null || !attachToRoot) throw new InflateException("<merge /> can be used only with a valid ViewGroup root and attachToRoot=true");
                InflateChildren(el, root);
                return root;
            }
            var view = CreateViewFromTag(root, el, out var attrs);
            ViewGroup.LayoutParams lp = root?.GenerateLayoutParams(attrs);
            if (root != null && !attachToRoot) view.LayoutParameters = lp;
            InflateChildren(el, view);
            if (root != null && attachToRoot) { root.AddView(view, lp); return root; }
            return view;
        }

        void InflateChildren(XElement el, View parent)
        {
            foreach (var child in el.Elements())
            {
                var name = child.Name.LocalName;
                // The tag is skipped here, whereas Android acts on it to move focus into the
                // enclosing view.
                if (name == "requestFocus") continue;
                var group = parent as ViewGroup ?? throw new InflateException($"<{name}> inside {parent.GetType().Name}, which is not a ViewGroup");
                if (name == "include")
                {
                    var attrs = new XmlAttributeSet(child);
                    var layout = attrs.GetAttributeResourceValue("", "layout", 0);
                    if (layout == 0) throw new InflateException("<include> needs a layout attribute");
                    var included = ResourceTable.LoadXml(layout).Root;
                    if (included.Name.LocalName == "merge") { InflateChildren(included, group); continue; }
                    var view = CreateViewFromTag(group, included, out var innerAttrs);
                    var lp = XmlAttributeSet.Raw(attrs, "layout_width") != null ? group.GenerateLayoutParams(attrs) : group.GenerateLayoutParams(innerAttrs);
                    var id = XmlAttributeSet.Ref(attrs, "id");
                    if (id != 0) view.Id = id;
                    var vis = XmlAttributeSet.Raw(attrs, "visibility");
                    if (vis != null) view.Visibility = vis == "gone" ? ViewStates.Gone : vis == "invisible" ? ViewStates.Invisible : ViewStates.Visible;
                    InflateChildren(included, view);
                    group.AddView(view, lp);
                    continue;
                }
                var v = CreateViewFromTag(group, child, out var a);
                var p = group.GenerateLayoutParams(a);
                InflateChildren(child, v);
                group.AddView(v, p);
            }
            // This also runs for the root of a <merge> layout and for the parent of an included
            // <merge>, where Android skips onFinishInflate.
            parent.FinishInflate();
        }

        View CreateViewFromTag(View parent, XElement el, out IAttributeSet attrs)
        {
            var set = new XmlAttributeSet(el);
            attrs = set;
            var name = set.ElementName;
            try
            {
                // An android:theme attribute on the element is not applied; Android inflates such
                // a view with its context wrapped in a ContextThemeWrapper for that theme.
                var view = Factory2?.OnCreateView(parent, name, Context, attrs) ?? Factory?.OnCreateView(name, Context, attrs)
                           ?? OnCreateView(parent, name, attrs);
                return view ?? throw new InflateException($"{set.PositionDescription}: Error inflating class {name}");
            }
            catch (Exception e) when (!(e is InflateException))
            {
                throw new InflateException($"{set.PositionDescription}: Error inflating class {name}: {e.Message}", e);
            }
        }

        protected virtual View OnCreateView(View parent, string name, IAttributeSet attrs) => CreateView(name, null, attrs);

        /// <summary>Creates a view of the named class (short platform name, Java name or managed full name) through its (Context, IAttributeSet) constructor.</summary>
        public View CreateView(string name, string prefix, IAttributeSet attrs)
        {
            // Matching is looser than in Android, which loads exactly prefix plus name: here short
            // names, case-insensitive full names and unique name suffixes all resolve.
            var type = ViewTypes.Resolve(prefix + name) ?? throw new InflateException($"Binary XML: Error inflating class {name}: no such view class");
            var ctor = type.GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(Context), typeof(IAttributeSet) }, null)
                       ?? throw new InflateException($"{type.FullName} has no (Context, IAttributeSet) constructor");
            try { return (View)ctor.Invoke(new object[] { Context, attrs }); }
            catch (TargetInvocationException e) { throw new InflateException($"Error inflating class {name}: {e.InnerException.Message}", e.InnerException); }
        }
    }

    static class ViewTypes
    {
        static readonly Dictionary<string, Type> Cache = new Dictionary<string, Type>();
        static readonly string[] ShortNamespaces = { "Android.Widget.", "Android.Views.", "Android.Webkit." };

        internal static Type Resolve(string name)
        {
            lock (Cache)
            {
                if (Cache.TryGetValue(name, out var t)) return t;
                var all = AppDomain.CurrentDomain.GetAssemblies().Where(a => !a.IsDynamic).SelectMany(Types)
                    .Where(x => typeof(View).IsAssignableFrom(x) && !x.IsAbstract && !x.IsGenericTypeDefinition).ToList();
                var lower = name.ToLowerInvariant();
                if (!name.Contains('.'))
                    t = ShortNamespaces.Select(ns => all.FirstOrDefault(x => x.FullName == ns + name)).FirstOrDefault(x => x != null)
                        ?? Single(all.Where(x => x.Name == name));
                else
                {
                    t = all.FirstOrDefault(x => x.FullName.Replace('+', '.').ToLowerInvariant() == lower);
                    // Java names: androidx.recyclerview.widget.RecyclerView, com.google.android.material.tabs.TabLayout, com.google.android.gms.maps.MapView
                    for (var rest = lower; t == null && rest.Contains('.'); rest = rest.Substring(rest.IndexOf('.') + 1))
                        t = Single(all.Where(x => x.FullName.ToLowerInvariant().EndsWith("." + rest) || x.FullName.ToLowerInvariant() == rest));
                }
                if (t != null) Cache[name] = t;
                return t;
            }
        }

        static Type Single(IEnumerable<Type> types) { var l = types.Take(2).ToList(); return l.Count == 1 ? l[0] : null; }

        static IEnumerable<Type> Types(Assembly a)
        {
            try { return a.GetTypes(); }
            catch (ReflectionTypeLoadException e) { return e.Types.Where(t => t != null); }
        }
    }
}
