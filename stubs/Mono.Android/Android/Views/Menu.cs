// Stand-in for Android.Views menus, windows, input events and ContextThemeWrapper.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Android.Content;
using Android.Content.Res;
using Android.Emulation;
using Android.Graphics.Drawables;
using Android.Runtime;

namespace Android.Views
{
    [Flags]
    public enum ShowAsAction { IfRoom = 1, Always = 2, WithText = 4 }

    public interface IMenu : IJavaObject
    {
        IMenuItem FindItem(int id);
        IMenuItem GetItem(int index);
        int Size();
        IMenuItem Add(int groupId, int itemId, int order, string title);
    }

    public interface IMenuItem : IJavaObject
    {
        int ItemId { get; }
        int Order { get; }
        /// <summary>The title as plain text.</summary>
        string Title { get; }
        IMenuItem SetTitle(string title);
        IMenuItem SetTitle(int title);
        bool IsVisible { get; }
        IMenuItem SetVisible(bool visible);
        bool IsEnabled { get; }
        IMenuItem SetEnabled(bool enabled);
        Drawable Icon { get; }
        IMenuItem SetIcon(Drawable icon);
        IMenuItem SetIcon(int iconRes);
        string ContentDescription { get; }
        void SetShowAsAction(ShowAsAction actionEnum);
    }

    /// <summary>A menu; a click on one of its items goes to the owner's handler.</summary>
    sealed class Menu : Java.Lang.Object, IMenu
    {
        readonly Context _context;
        readonly List<MenuItem> _items = new List<MenuItem>();
        internal Func<IMenuItem, bool> OnItemClick;
        internal event System.Action Changed;
        internal void RaiseChanged() => Changed?.Invoke();
        internal Menu(Context context) { _context = context; }

        public IMenuItem FindItem(int id) => _items.FirstOrDefault(i => i.ItemId == id);
        public IMenuItem GetItem(int index) => _items[index];
        public int Size() => _items.Count;
        public IMenuItem Add(int groupId, int itemId, int order, string title)
        {
            var item = new MenuItem(this, _context, groupId, itemId, order) { TitleText = title };
            int at = _items.FindLastIndex(i => i.Order <= order) + 1;
            _items.Insert(at, item);
            RaiseChanged();
            return item;
        }
        public void Clear() { _items.Clear(); RaiseChanged(); }
        internal bool Click(IMenuItem item) => item.IsEnabled && OnItemClick != null && OnItemClick(item);
    }

    sealed class MenuItem : Java.Lang.Object, IMenuItem
    {
        readonly Context _context;
        internal readonly Menu Menu;
        internal MenuItem(Menu menu, Context context, int groupId, int itemId, int order) { Menu = menu; _context = context; GroupId = groupId; ItemId = itemId; Order = order; }
        internal string TitleText;
        public int ItemId { get; }
        public int GroupId { get; }
        public int Order { get; }
        public string Title => TitleText;
        T Changed<T>(T x) { Menu.RaiseChanged(); return x; }
        public IMenuItem SetTitle(string title) { TitleText = title; return Changed(this); }
        /// <summary>
        /// Unlike the string overload this raises no change, and neither does SetIcon(int);
        /// Android's setTitle(int) and setIcon(int) update the menu as the other setters do.
        /// </summary>
        public IMenuItem SetTitle(int title) { TitleText = _context.GetString(title); return this; }
        public bool IsVisible { get; private set; } = true;
        public IMenuItem SetVisible(bool visible) { IsVisible = visible; return Changed(this); }
        public bool IsEnabled { get; private set; } = true;
        public IMenuItem SetEnabled(bool enabled) { IsEnabled = enabled; return Changed(this); }
        public Drawable Icon { get; private set; }
        public IMenuItem SetIcon(Drawable icon) { Icon = icon; return Changed(this); }
        public IMenuItem SetIcon(int iconRes) { Icon = iconRes == 0 ? null : _context.GetDrawable(iconRes); return this; }
        /// <summary>
        /// Nothing sets this, so it stays null even when the menu XML gives
        /// android:contentDescription, which Android's MenuInflater applies.
        /// </summary>
        public string ContentDescription { get; private set; }
        public ShowAsAction ShowAsAction { get; private set; }
        public void SetShowAsAction(ShowAsAction actionEnum) { ShowAsAction = actionEnum; Menu.RaiseChanged(); }
        public override string ToString() => TitleText;
    }

    public class MenuInflater : Java.Lang.Object
    {
        readonly Context _context;
        public MenuInflater(Context context) { _context = context; }

        public void Inflate(int menuRes, IMenu menu)
        {
            foreach (var e in ResourceTable.LoadXml(menuRes).Root.Elements()) Add(e, menu, 0);
        }

        void Add(XElement e, IMenu menu, int groupId)
        {
            string A(string n) => (string)e.Attribute(ResourceTable.AndroidNs + n);
            int Id(string raw) { var r = ResourceTable.ParseRef(raw ?? ""); return r == null ? 0 : ResourceTable.Id(r.Value.Type, r.Value.Name); }
            if (e.Name.LocalName == "group")
            {
                // Only the group's id passes to its items; Android also applies a group's visible,
                // enabled, checkable and orderInCategory attributes to them.
                foreach (var c in e.Elements()) Add(c, menu, Id(A("id")));
                return;
            }
            if (e.Name.LocalName != "item") return;
            var title = A("title");
            var r2 = ResourceTable.ParseRef(title ?? "");
            if (r2 != null) title = _context.Resources.GetString(ResourceTable.Id("string", r2.Value.Name));
            var item = menu.Add(groupId, Id(A("id")), int.TryParse(A("orderInCategory"), out var o) ? o : 0, title);
            if (A("icon") != null) item.SetIcon(Id(A("icon")));
            if (A("visible") == "false") item.SetVisible(false);
            if (A("enabled") == "false") item.SetEnabled(false);
            var show = e.Attributes().FirstOrDefault(a => a.Name.LocalName == "showAsAction")?.Value ?? "";
            item.SetShowAsAction((show.Contains("always") ? ShowAsAction.Always : 0) | (show.Contains("ifRoom") ? ShowAsAction.IfRoom : 0) | (show.Contains("withText") ? ShowAsAction.WithText : 0));
        }
    }

    public class ContextThemeWrapper : ContextWrapper
    {
        Resources.Theme _theme;
        int _themeId;
        public ContextThemeWrapper() : base((Context)null) { }
        public ContextThemeWrapper(Context @base, int themeResId) : base(@base) { _themeId = themeResId; }
        protected ContextThemeWrapper(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public override void SetTheme(int resid) { _themeId = resid; _theme = null; }
        public override Resources.Theme Theme
        {
            get
            {
                if (_theme == null)
                {
                    _theme = Resources.NewTheme();
                    _theme.Fallback = BaseContext.Theme;
                    // With no theme id no style is applied; Android's getTheme then selects a
                    // default platform theme.
                    if (_themeId != 0) _theme.ApplyStyle(_themeId, true);
                }
                return _theme;
            }
        }
    }

    public class Window : Java.Lang.Object
    {
        internal Window(Context context) { DecorView = new Android.Widget.FrameLayout(context) { IsDecor = true }; }
        /// <summary>The root of everything the window shows.</summary>
        public View DecorView { get; }
    }

    public abstract class InputEvent : Java.Lang.Object { }

    public class KeyEvent : InputEvent
    {
    }
}
