// Stand-in for Google.Android.Material.Tabs: a tab strip whose tabs hold a text or a custom view and raise selection events.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Util;

namespace Google.Android.Material.Tabs
{
    using View = global::Android.Views.View;
    using ViewGroup = global::Android.Views.ViewGroup;
    using XmlAttributeSet = global::Android.Util.XmlAttributeSet;

    public class TabItem : View
    {
        public TabItem(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Text = XmlAttributeSet.Text(context, attrs, "text");
            CustomLayout = XmlAttributeSet.Ref(attrs, "layout");
            Icon = attrs == null ? 0 : XmlAttributeSet.Ref(attrs, "icon");
        }
        public string Text { get; }
        public int CustomLayout { get; }
        public int Icon { get; }
    }

    public class TabLayout : global::Android.Widget.HorizontalScrollView
    {
        readonly List<Tab> _tabs = new List<Tab>();
        readonly global::Android.Widget.LinearLayout _strip;
        Tab _selected;

        public TabLayout(Context context, IAttributeSet attrs) : this(context, attrs, 0) { }
        public TabLayout(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
            _strip = new global::Android.Widget.LinearLayout(context);
            base.AddView(_strip, -1, GenerateDefaultLayoutParams());
        }

        /// <summary>A TabItem from the layout becomes a tab.</summary>
        public override void AddView(View child, int index, ViewGroup.LayoutParams @params)
        {
            if (child is TabItem item)
            {
                var tab = NewTab();
                // The item's Icon is not carried over, whereas Material's TabLayout also sets a
                // TabItem's icon on the new tab.
                if (item.CustomLayout != 0) tab.SetCustomView(item.CustomLayout);
                if (item.Text != null) tab.SetText(item.Text);
                tab.ContentDescription = item.ContentDescription;
                AddTab(tab);
                return;
            }
            base.AddView(child, index, @params);
        }

        public int SelectedTabPosition => _selected?.Position ?? -1;
        public Tab GetTabAt(int index) => index >= 0 && index < _tabs.Count ? _tabs[index] : null;
        public Tab NewTab() => new Tab(this);
        public void AddTab(Tab tab) => AddTab(tab, _tabs.Count == 0);
        public void AddTab(Tab tab, bool setSelected)
        {
            _tabs.Add(tab);
            _strip.AddView(tab.TabView);
            if (setSelected) Select(tab);
        }

        public event EventHandler<TabSelectedEventArgs> TabSelected;
        public event EventHandler<TabUnselectedEventArgs> TabUnselected;
        public event EventHandler<TabReselectedEventArgs> TabReselected;

        internal void Select(Tab tab)
        {
            var old = _selected;
            if (old == tab)
            {
                if (tab != null) TabReselected?.Invoke(this, new TabReselectedEventArgs(tab));
                return;
            }
            _selected = tab;
            if (old != null) { old.TabView.Selected = false; TabUnselected?.Invoke(this, new TabUnselectedEventArgs(old)); }
            if (tab != null) { tab.TabView.Selected = true; TabSelected?.Invoke(this, new TabSelectedEventArgs(tab)); }
        }

        public class Tab : Java.Lang.Object
        {
            readonly TabLayout _parent;
            internal readonly global::Android.Widget.LinearLayout TabView;
            global::Android.Widget.TextView _text;

            internal Tab(TabLayout parent)
            {
                _parent = parent;
                TabView = new global::Android.Widget.LinearLayout(parent.Context) { Focusable = true };
                TabView.Click += (s, e) => Select();
            }

            public View CustomView { get; private set; }
            public int Position => _parent._tabs.IndexOf(this);
            public string Text => _text?.Text;
            public string ContentDescription { get => TabView.ContentDescription; set => TabView.ContentDescription = value; }

            public Tab SetCustomView(View view)
            {
                if (CustomView != null) TabView.RemoveView(CustomView);
                CustomView = view;
                if (view != null) TabView.AddView(view);
                return this;
            }
            public Tab SetCustomView(int layoutResId) => SetCustomView(global::Android.Views.LayoutInflater.From(_parent.Context).Inflate(layoutResId, TabView, false));
            public Tab SetText(string text)
            {
                // The text view is added beside any custom view and stays shown, whereas Material
                // hides its own text view while a tab has a custom view.
                if (_text == null) { _text = new global::Android.Widget.TextView(_parent.Context); TabView.AddView(_text); }
                _text.Text = text;
                return this;
            }
            public void Select() => _parent.Select(this);
        }

        public class TabSelectedEventArgs : EventArgs { public TabSelectedEventArgs(Tab tab) { Tab = tab; } public Tab Tab { get; } }
        public class TabUnselectedEventArgs : EventArgs { public TabUnselectedEventArgs(Tab tab) { Tab = tab; } public Tab Tab { get; } }
        public class TabReselectedEventArgs : EventArgs { public TabReselectedEventArgs(Tab tab) { Tab = tab; } public Tab Tab { get; } }
    }
}
