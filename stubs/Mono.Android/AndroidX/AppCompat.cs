// Stand-in for AndroidX.AppCompat and AndroidX.DrawerLayout: the app-compat activity, toolbar, action bar and drawer.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Emulation;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace AndroidX.AppCompat.App
{
    public class AppCompatActivity : global::AndroidX.Fragment.App.FragmentActivity
    {
        global::AndroidX.AppCompat.Widget.Toolbar _toolbar;
        public AppCompatActivity() { }

        public ActionBar SupportActionBar { get; private set; }

        /// <summary>The toolbar becomes the action bar: the options menu shows in it and its item clicks reach OnOptionsItemSelected.</summary>
        public void SetSupportActionBar(global::AndroidX.AppCompat.Widget.Toolbar toolbar)
        {
            if (_toolbar != null) _toolbar.ActionBarOwner = null;
            _toolbar = toolbar;
            SupportActionBar = toolbar == null ? null : new ToolbarActionBar(toolbar);
            if (toolbar != null) { toolbar.ActionBarOwner = this; if (Title != null && toolbar.Title == null) toolbar.Title = Title; }
            InvalidateOptionsMenu();
        }

        internal override Menu OptionsMenuTarget => _toolbar?.MenuInternal ?? base.OptionsMenuTarget;
    }

    public abstract class ActionBar : Java.Lang.Object
    {
        public abstract string Title { get; set; }
        public bool DisplayHomeAsUpEnabled { get; private set; }
        /// <summary>
        /// Only the flag is stored. AppCompat also shows an up arrow in the toolbar and reports its
        /// click as the home item, but this stub does neither.
        /// </summary>
        public void SetDisplayHomeAsUpEnabled(bool showHomeAsUp) => DisplayHomeAsUpEnabled = showHomeAsUp;
    }

    sealed class ToolbarActionBar : ActionBar
    {
        readonly global::AndroidX.AppCompat.Widget.Toolbar _t;
        public ToolbarActionBar(global::AndroidX.AppCompat.Widget.Toolbar t) { _t = t; }
        public override string Title { get => _t.Title; set => _t.Title = value; }
    }

    public class ActionBarDrawerToggle : Java.Lang.Object, global::AndroidX.DrawerLayout.Widget.DrawerLayout.IDrawerListener
    {
        readonly Activity _activity;
        readonly global::AndroidX.DrawerLayout.Widget.DrawerLayout _drawer;
        readonly global::AndroidX.AppCompat.Widget.Toolbar _toolbar;
        readonly int _open, _close;

        /// <summary>
        /// Without a toolbar, nothing is hooked up here: SyncState returns at once and no click
        /// toggles the drawer. In AndroidX the indicator goes on the action bar's home button
        /// instead.
        /// </summary>
        public ActionBarDrawerToggle(Activity activity, global::AndroidX.DrawerLayout.Widget.DrawerLayout drawerLayout, int openDrawerContentDescRes, int closeDrawerContentDescRes)
            : this(activity, drawerLayout, null, openDrawerContentDescRes, closeDrawerContentDescRes) { }

        public ActionBarDrawerToggle(Activity activity, global::AndroidX.DrawerLayout.Widget.DrawerLayout drawerLayout, global::AndroidX.AppCompat.Widget.Toolbar toolbar, int openDrawerContentDescRes, int closeDrawerContentDescRes)
        {
            _activity = activity; _drawer = drawerLayout; _toolbar = toolbar; _open = openDrawerContentDescRes; _close = closeDrawerContentDescRes;
            if (toolbar != null) toolbar.NavigationClick += (s, e) => { if (DrawerIndicatorEnabled) Toggle(); };
        }

        public bool DrawerIndicatorEnabled { get; set; } = true;

        /// <summary>
        /// This toggles the first drawer child on either side and ignores the lock mode. AndroidX
        /// toggles the start drawer and will not open one that is locked closed.
        /// </summary>
        void Toggle()
        {
            var d = _drawer.FindDrawer();
            if (d == null) return;
            if (_drawer.IsDrawerVisible(d)) _drawer.CloseDrawer(d); else _drawer.OpenDrawer(d);
        }

        /// <summary>Puts the navigation description in step with the drawer.</summary>
        public void SyncState()
        {
            if (_toolbar == null || !DrawerIndicatorEnabled) return;
            var d = _drawer.FindDrawer();
            // Only the content description changes here. AndroidX's SyncState also sets the
            // hamburger or arrow icon on the toolbar or action bar.
            _toolbar.NavigationContentDescription = _activity.GetString(d != null && _drawer.IsDrawerVisible(d) ? _close : _open);
        }

        public void OnConfigurationChanged(Android.Content.Res.Configuration newConfig) => SyncState();

        public virtual void OnDrawerOpened(View drawerView) => SyncState();
        public virtual void OnDrawerClosed(View drawerView) => SyncState();
    }
}

namespace AndroidX.AppCompat.Widget
{
    public class Toolbar : ViewGroup
    {
        TextView _titleView;
        ImageButton _navButton;
        string _navDescription;
        internal global::AndroidX.AppCompat.App.AppCompatActivity ActionBarOwner;
        internal readonly Android.Views.Menu MenuInternal;

        protected Toolbar(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
        public Toolbar(Context context, IAttributeSet attrs) : this(context, attrs, 0) { }
        public Toolbar(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
            MenuInternal = new Android.Views.Menu(context) { OnItemClick = OnMenuItem };
            MenuInternal.Changed += ShowActionItems;
            var title = XmlAttributeSet.Text(context, attrs, "title");
            if (title != null) Title = title;
            var nav = attrs == null ? null : XmlAttributeSet.Drawable(context, attrs, "navigationIcon");
            NavigationContentDescription = XmlAttributeSet.Text(context, attrs, "navigationContentDescription");
            if (nav != null) NavigationIcon = nav;
        }

        public IMenu Menu => MenuInternal;
        public void InflateMenu(int resId) => new MenuInflater(Context).Inflate(resId, MenuInternal);

        public string Title
        {
            get => _titleView?.Text;
            set
            {
                if (_titleView == null)
                {
                    if (string.IsNullOrEmpty(value)) return;
                    _titleView = new TextView(Context) { Id = ResourceTable.Id("id", "toolbar_title") };
                    AddView(_titleView, _navButton == null ? 0 : 1);
                }
                _titleView.Text = value;
                _titleView.Visibility = string.IsNullOrEmpty(value) ? ViewStates.Gone : ViewStates.Visible;
            }
        }
        public void SetTitle(int resId) => Title = Context.GetString(resId);

        public Drawable NavigationIcon
        {
            get => _navButton?.Drawable;
            set
            {
                if (value == null) { if (_navButton != null) { RemoveView(_navButton); _navButton = null; } return; }
                if (_navButton == null)
                {
                    _navButton = new ImageButton(Context) { Id = ResourceTable.Id("id", "toolbar_navigation"), ContentDescription = _navDescription };
                    _navButton.Click += (s, e) => { NavigationClick?.Invoke(this, new NavigationClickEventArgs(this)); };
                    AddView(_navButton, 0);
                }
                _navButton.SetImageDrawable(value);
            }
        }
        public string NavigationContentDescription
        {
            get => _navDescription;
            set { _navDescription = value; if (_navButton != null) _navButton.ContentDescription = value; }
        }

        public event EventHandler<NavigationClickEventArgs> NavigationClick;
        public event EventHandler<MenuItemClickEventArgs> MenuItemClick;

        public class NavigationClickEventArgs : EventArgs
        {
            public NavigationClickEventArgs(View v) { View = v; }
            public View View { get; }
        }

        public class MenuItemClickEventArgs : EventArgs
        {
            public MenuItemClickEventArgs(bool handled, IMenuItem item) { Handled = handled; Item = item; }
            public bool Handled { get; set; }
            public IMenuItem Item { get; }
        }

        LinearLayout _actions;

        /// <summary>Items shown as actions get a view each (id = item id), as the action menu view does; the rest stay in the overflow.</summary>
        void ShowActionItems()
        {
            // Every visible item marked Always or IfRoom gets a view, with no measuring of width.
            // AppCompat moves IfRoom items that don't fit into the overflow, but this stub builds
            // no overflow button, so the other items appear nowhere in the toolbar.
            if (_actions == null) { _actions = new LinearLayout(Context) { Id = ResourceTable.Id("id", "action_menu_view") }; AddView(_actions); }
            _actions.RemoveAllViews();
            for (int i = 0; i < MenuInternal.Size(); i++)
            {
                var item = MenuInternal.GetItem(i);
                if (!item.IsVisible || (((MenuItem)item).ShowAsAction & (ShowAsAction.Always | ShowAsAction.IfRoom)) == 0) continue;
                View v = item.Icon != null
                    ? new ImageButton(Context) { Id = item.ItemId, ContentDescription = item.ContentDescription ?? item.Title }
                    : new Button(Context) { Id = item.ItemId, Text = item.Title, ContentDescription = item.ContentDescription };
                (v as ImageButton)?.SetImageDrawable(item.Icon);
                v.Enabled = item.IsEnabled;
                v.Click += (s, e) => MenuInternal.Click(item);
                _actions.AddView(v);
            }
        }

        bool OnMenuItem(IMenuItem item)
        {
            if (ActionBarOwner != null) return ActionBarOwner.PerformOptionsItemSelected(item);
            if (MenuItemClick == null) return false;
            var e = new MenuItemClickEventArgs(true, item);
            MenuItemClick(this, e);
            return e.Handled;
        }
    }
}

namespace AndroidX.DrawerLayout.Widget
{
    public class DrawerLayout : ViewGroup
    {
        public const int LockModeUnlocked = 0, LockModeLockedClosed = 1;
        readonly HashSet<View> _open = new HashSet<View>();
        IDrawerListener _listener;

        public DrawerLayout(Context context, IAttributeSet attrs) : this(context, attrs, 0) { }
        public DrawerLayout(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }

        /// <summary>
        /// Only the opened and closed callbacks exist here; the AndroidX interface also has
        /// OnDrawerSlide and OnDrawerStateChanged.
        /// </summary>
        public interface IDrawerListener : IJavaObject
        {
            void OnDrawerClosed(View drawerView);
            void OnDrawerOpened(View drawerView);
        }

        public class DrawerOpenedEventArgs : EventArgs { public DrawerOpenedEventArgs(View v) { DrawerView = v; } public View DrawerView { get; } }
        public class DrawerClosedEventArgs : EventArgs { public DrawerClosedEventArgs(View v) { DrawerView = v; } public View DrawerView { get; } }
        public event EventHandler<DrawerOpenedEventArgs> DrawerOpened;
        public event EventHandler<DrawerClosedEventArgs> DrawerClosed;

        public void SetDrawerListener(IDrawerListener listener) => _listener = listener;

        public int DrawerLockMode { get; private set; }
        public void SetDrawerLockMode(int lockMode) { DrawerLockMode = lockMode; if (lockMode == LockModeLockedClosed) CloseDrawers(); }

        /// <summary>The back key while a drawer shows: it closes (unless locked) and the key goes no further.</summary>
        internal bool HandleBackKey()
        {
            if (_open.Count == 0) return false;
            if (DrawerLockMode == LockModeUnlocked) CloseDrawers();
            return true;
        }

        /// <summary>A child with a start/end layout_gravity slides in as a drawer.</summary>
        public bool IsDrawerView(View child) =>
            child.Parent == this && child.LayoutParameters is MarginLayoutParams p && p.Gravity != null && (p.Gravity.Contains("start") || p.Gravity.Contains("left") || p.Gravity.Contains("end") || p.Gravity.Contains("right"));

        internal View FindDrawer(int gravity = 0)
        {
            for (int i = 0; i < ChildCount; i++)
            {
                var c = GetChildAt(i);
                if (!IsDrawerView(c)) continue;
                var g = ((MarginLayoutParams)c.LayoutParameters).Gravity;
                bool end = g.Contains("end") || g.Contains("right");
                if (gravity == 0 || end == (gravity == 8388613 || gravity == 5)) return c;
            }
            return null;
        }

        public void OpenDrawer(View drawerView)
        {
            if (!IsDrawerView(drawerView)) throw new ArgumentException($"View {drawerView} is not a sliding drawer");
            if (!_open.Add(drawerView)) return;
            // The listener and DrawerOpened run at once, with no sliding. AndroidX animates the
            // drawer and reports it opened only after it has settled.
            _listener?.OnDrawerOpened(drawerView);
            DrawerOpened?.Invoke(this, new DrawerOpenedEventArgs(drawerView));
        }

        public void CloseDrawer(View drawerView)
        {
            if (!IsDrawerView(drawerView)) throw new ArgumentException($"View {drawerView} is not a sliding drawer");
            if (!_open.Remove(drawerView)) return;
            _listener?.OnDrawerClosed(drawerView);
            DrawerClosed?.Invoke(this, new DrawerClosedEventArgs(drawerView));
        }

        public void CloseDrawers() { foreach (var d in _open.ToList()) CloseDrawer(d); }
        public bool IsDrawerVisible(View drawer) => _open.Contains(drawer);
    }
}
