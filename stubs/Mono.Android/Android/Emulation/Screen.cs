// Stand-in for what a person sees and touches on the device: reads the windows' view trees and acts on views and menu items.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Android.App;
using Android.Views;
using Android.Widget;

namespace Android.Emulation
{
    public static class Screen
    {
        /// <summary>The windows showing, back to front: the current activity, then its dialogs.</summary>
        public static IEnumerable<View> Windows
        {
            get
            {
                var a = Device.CurrentActivity;
                if (a?.Window != null) yield return a.Window.DecorView;
                foreach (var d in Device.Dialogs) yield return d.Window.DecorView;
            }
        }

        /// <summary>The views a person can see under root: shown, and not inside a closed drawer.</summary>
        public static IEnumerable<View> Visible(View root)
        {
            if (root.Visibility != ViewStates.Visible) yield break;
            yield return root;
            if (!(root is ViewGroup g)) yield break;
            for (int i = 0; i < g.ChildCount; i++)
            {
                var c = g.GetChildAt(i);
                if (g is global::AndroidX.DrawerLayout.Widget.DrawerLayout dl && dl.IsDrawerView(c) && !dl.IsDrawerVisible(c)) continue;
                foreach (var v in Visible(c)) yield return v;
            }
        }

        /// <summary>The text a view shows (text, hint, content description, image, a web view's page), or null.</summary>
        public static string Describe(View v)
        {
            var parts = new List<string>();
            switch (v)
            {
                case EditText e: parts.Add($"[{(((int)e.InputType & 0xFF0) == (int)Android.Text.InputTypes.TextVariationPassword ? new string('•', e.Text.Length) : e.Text)}]" + (string.IsNullOrEmpty(e.Text) && e.Hint != null ? $" ({e.Hint})" : "")); break;
                case TextView t when !string.IsNullOrEmpty(t.Text): parts.Add(t.Text); break;
                case ImageView i when i.Drawable != null: parts.Add($"<{i.Drawable}>"); break;
                case Android.Webkit.WebView w when w.Url != null: parts.Add("web: " + w.Url); break;
            }
            if (!string.IsNullOrEmpty(v.ContentDescription)) parts.Add($"\"{v.ContentDescription}\"");
            if (!v.Enabled) parts.Add("(disabled)");
            return parts.Count == 0 ? null : string.Join(" ", parts);
        }

        /// <summary>One line per visible view that shows something, indented by depth, then the visible menu items.</summary>
        public static IList<string> Read()
        {
            var lines = new List<string>();
            foreach (var w in Windows)
            {
                if (w != Windows.First()) lines.Add("--- dialog ---");
                Walk(w, 0, lines);
            }
            var toolbarMenus = Windows.SelectMany(Visible).OfType<global::AndroidX.AppCompat.Widget.Toolbar>().Select(t => t.Menu).ToList();
            var overflow = MenuItems().Where(i => i.IsVisible && !(toolbarMenus.Contains(((MenuItem)i).Menu) && (((MenuItem)i).ShowAsAction & (ShowAsAction.Always | ShowAsAction.IfRoom)) != 0))
                .Select(i => i.Title ?? i.ContentDescription).ToList();
            if (overflow.Count > 0) lines.Add("menu: " + string.Join(" | ", overflow));
            // A toast shows for a moment: it is seen on the next screen read only.
            foreach (var t in Device.Toasts) lines.Add("toast: " + t);
            Device.Toasts.Clear();
            return lines;
        }

        static void Walk(View v, int depth, List<string> lines)
        {
            if (v.Visibility != ViewStates.Visible) return;
            var d = Describe(v);
            if (d != null) lines.Add(new string(' ', depth * 2) + d);
            if (!(v is ViewGroup g)) return;
            for (int i = 0; i < g.ChildCount; i++)
            {
                var c = g.GetChildAt(i);
                if (g is global::AndroidX.DrawerLayout.Widget.DrawerLayout dl && dl.IsDrawerView(c) && !dl.IsDrawerVisible(c)) continue;
                Walk(c, d == null ? depth : depth + 1, lines);
            }
        }

        /// <summary>The visible view showing this text (exactly, else containing it), top window first.</summary>
        public static View Find(string text)
        {
            var all = Windows.Reverse().SelectMany(Visible).ToList();
            bool Match(View v, Func<string, bool> m) =>
                (v is TextView t && m(t.Text ?? "")) || (v.ContentDescription != null && m(v.ContentDescription)) || (v is EditText e && e.Hint != null && m(e.Hint))
                || (v is ImageView i && i.Drawable?.ResourceName != null && m(i.Drawable.ResourceName));
            return all.FirstOrDefault(v => Match(v, s => s == text)) ?? all.FirstOrDefault(v => Match(v, s => s.IndexOf(text, StringComparison.OrdinalIgnoreCase) >= 0));
        }

        public static T Find<T>(int id) where T : View => Windows.Reverse().Select(w => w.FindViewById(id)).OfType<T>().FirstOrDefault();

        /// <summary>A tap: the list item, tab or nearest clickable view under the finger handles it.</summary>
        public static bool Tap(View v)
        {
            for (var x = v; x != null; x = x.Parent as View)
            {
                if (x.Parent is AdapterView av)
                {
                    int pos = av.GetPositionForView(x);
                    if (pos >= 0) return av.PerformItemClick(x, pos, (av as ListView)?.Adapter?.GetItemId(pos) ?? pos);
                }
                if (x.Enabled && x.HasOnClickListeners) return x.PerformClick();
                if (!x.Enabled && x.Clickable) return false;
            }
            return false;
        }

        /// <summary>Taps what shows this text: a view, else a menu item.</summary>
        public static bool Tap(string text)
        {
            var v = Find(text);
            if (v != null) return Tap(v);
            var item = MenuItems().FirstOrDefault(i => i.IsVisible && (i.Title == text || i.ContentDescription == text))
                       ?? MenuItems().FirstOrDefault(i => i.IsVisible && (i.Title ?? "").IndexOf(text, StringComparison.OrdinalIgnoreCase) >= 0);
            return item != null && TapMenuItem(item);
        }

        /// <summary>Types into a field (raising its text events); in a search field, submit sends the query.</summary>
        public static void Type(View field, string text, bool submit = false)
        {
            var edit = field as EditText ?? (field as ViewGroup)?.Let(g => Visible(g).OfType<EditText>().FirstOrDefault())
                       ?? throw new ArgumentException($"{field} is not a text field");
            edit.RequestFocus();
            for (var p = edit.Parent as View; p != null; p = p.Parent as View)
                if (p is SearchView sv) { sv.SetQuery(text, submit); return; }
            edit.Text = text;
        }

        /// <summary>Menu items showing: the options menu of the current activity and the menus of visible toolbars.</summary>
        public static IEnumerable<IMenuItem> MenuItems()
        {
            var menus = new List<IMenu>();
            var a = Device.CurrentActivity;
            if (a != null) menus.Add(a.OptionsMenu);
            foreach (var t in Windows.SelectMany(Visible).OfType<global::AndroidX.AppCompat.Widget.Toolbar>())
                if (!menus.Contains(t.Menu)) menus.Add(t.Menu);
            return menus.SelectMany(m => Enumerable.Range(0, m.Size()).Select(m.GetItem));
        }

        public static bool TapMenuItem(IMenuItem item) => item is MenuItem mi && mi.Menu.Click(item);

        static TR Let<T, TR>(this T x, Func<T, TR> f) => f(x);
    }
}
