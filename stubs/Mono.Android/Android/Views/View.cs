// Stand-in for Android.Views.View and ViewGroup: plain objects holding properties, children, listeners and events (no drawing).
using System;
using System.Linq;
using Android.Content;
using Android.Emulation;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views.Accessibility;
using Android.Views.Animations;

namespace Android.Views
{
    public enum ViewStates { Visible = 0, Invisible = 4, Gone = 8 }
    public enum ImportantForAccessibility { Auto = 0, Yes = 1, No = 2, NoHideDescendants = 4 }
    public enum LayerType { None = 0, Hardware = 2 }

    public interface IViewParent : IJavaObject { }

    public class CalledFromWrongThreadException : Java.Lang.Exception
    {
        public CalledFromWrongThreadException(string message) : base(message) { }
    }

    public class View : Java.Lang.Object
    {
        protected View(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
        public View(Context context, IAttributeSet attrs) : this(context, attrs, 0) { }
        /// <summary>
        /// defStyleAttr and any style attribute are ignored; Android takes default attribute values
        /// from the style they name.
        /// </summary>
        public View(Context context, IAttributeSet attrs, int defStyleAttr)
        {
            Context = context;
            XmlAttributes = attrs;
            if (attrs == null) return;
            Id = XmlAttributeSet.Ref(attrs, "id");
            var vis = XmlAttributeSet.Raw(attrs, "visibility");
            if (vis != null) Visibility = vis == "gone" ? ViewStates.Gone : vis == "invisible" ? ViewStates.Invisible : ViewStates.Visible;
            ContentDescription = XmlAttributeSet.Text(context, attrs, "contentDescription");
            var ifa = XmlAttributeSet.Raw(attrs, "importantForAccessibility");
            if (ifa != null) ImportantForAccessibility = ifa == "yes" ? ImportantForAccessibility.Yes : ifa == "no" ? ImportantForAccessibility.No : ifa == "noHideDescendants" ? ImportantForAccessibility.NoHideDescendants : ImportantForAccessibility.Auto;
            Focusable = XmlAttributeSet.Bool(attrs, "focusable", Focusable);
            Clickable = XmlAttributeSet.Bool(attrs, "clickable", Clickable);
            Enabled = XmlAttributeSet.Bool(attrs, "enabled", true);
            LabelFor = XmlAttributeSet.Ref(attrs, "labelFor");
            Background = XmlAttributeSet.Drawable(context, attrs, "background");
            int p = XmlAttributeSet.Dim(attrs, "padding", 0);
            // Here a side value wins over paddingStart/End, then paddingHorizontal/Vertical, then
            // padding; in Android android:padding, when given, overrides every other padding
            // attribute, and start/end take precedence over left/right.
            PaddingLeft = XmlAttributeSet.Dim(attrs, "paddingLeft", XmlAttributeSet.Dim(attrs, "paddingStart", XmlAttributeSet.Dim(attrs, "paddingHorizontal", p)));
            PaddingRight = XmlAttributeSet.Dim(attrs, "paddingRight", XmlAttributeSet.Dim(attrs, "paddingEnd", XmlAttributeSet.Dim(attrs, "paddingHorizontal", p)));
            PaddingTop = XmlAttributeSet.Dim(attrs, "paddingTop", XmlAttributeSet.Dim(attrs, "paddingVertical", p));
            PaddingBottom = XmlAttributeSet.Dim(attrs, "paddingBottom", XmlAttributeSet.Dim(attrs, "paddingVertical", p));
            var tag = XmlAttributeSet.Text(context, attrs, "tag");
            if (tag != null) TagText = tag;
        }

        public Context Context { get; }
        /// <summary>The attributes of the layout element this view was inflated from (null when built in code).</summary>
        public IAttributeSet XmlAttributes { get; }
        /// <summary>android:tag as written in the layout.</summary>
        public string TagText { get; set; }

        /// <summary>
        /// A view without an id has 0 here, where Android gives View.NO_ID (-1); FindViewById
        /// therefore treats both 0 and -1 as no id.
        /// </summary>
        public virtual int Id { get; set; }
        public virtual ViewStates Visibility { get; set; }
        public virtual bool Enabled { get; set; } = true;
        public bool Focusable { get; set; }
        public bool FocusableInTouchMode { get; set; }
        public bool Clickable { get; set; }
        public virtual bool Selected { get; set; }
        public string ContentDescription { get; set; }
        public ImportantForAccessibility ImportantForAccessibility { get; set; }
        public int LabelFor { get; set; }
        public IViewParent Parent { get; internal set; }
        public ViewGroup.LayoutParams LayoutParameters { get; set; }
        public Drawable Background { get; set; }
        public LayerType LayerType { get; private set; }
        public void SetLayerType(LayerType layerType, Paint paint) => LayerType = layerType;
        public void SetBackgroundColor(Color color) => Background = new ColorDrawable(color);

        public int PaddingLeft { get; private set; }
        public int PaddingTop { get; private set; }
        public int PaddingRight { get; private set; }
        public int PaddingBottom { get; private set; }

        // No drawing happens; sizes and positions are estimated from the layout parameters and the content.
        public int Width => Layout.Size(this, true);
        public int Height => Layout.Size(this, false);
        public int Left => Layout.Offset(this, true);
        public int Top => Layout.Offset(this, false);
        public int Bottom => Top + Height;

        public bool IsShown
        {
            get
            {
                // A view with no parent counts as shown here; Android's isShown also needs the
                // hierarchy attached to a window and is false for a detached view.
                for (View v = this; v != null; v = v.Parent as View)
                    if (v.Visibility != ViewStates.Visible) return false;
                return true;
            }
        }

        internal bool IsDecor;

        /// <summary>A view shown in a window may only be changed on the main thread, as on Android.</summary>
        internal void CheckThread()
        {
            if (!RootView.IsDecor || Looper.MainLooper.IsCurrentThread) return;
            throw new CalledFromWrongThreadException("Only the original thread that created a view hierarchy can touch its views.");
        }

        public View RootView { get { var v = this; while (v.Parent is View p) v = p; return v; } }

        public View FindViewById(int id) => id == 0 || id == -1 ? null : FindViewTraversal(id);
        public T FindViewById<T>(int id) where T : View => (T)FindViewById(id);
        internal virtual View FindViewTraversal(int id) => Id == id ? this : null;

        public static View Inflate(Context context, int resource, ViewGroup root) => LayoutInflater.From(context).Inflate(resource, root);

        public void Invalidate() { }

        protected virtual void OnFinishInflate() { }
        internal void FinishInflate() => OnFinishInflate();

        // Clicks
        public interface IOnClickListener : IJavaObject { void OnClick(View v); }
        EventHandler _click;
        public event EventHandler Click { add { _click += value; Clickable = true; } remove { _click -= value; } }
        public event EventHandler<FocusChangeEventArgs> FocusChange;
        public bool HasOnClickListeners => _click != null;

        /// <summary>Raises Click; false when the view is disabled or nobody listens.</summary>
        public virtual bool PerformClick()
        {
            // A disabled view returns false without calling listeners; Android's performClick
            // calls the listener even on a disabled view and also sends a TYPE_VIEW_CLICKED
            // accessibility event, which is not sent here.
            if (!Enabled) return false;
            bool handled = HasOnClickListeners;
            _click?.Invoke(this, EventArgs.Empty);
            return handled;
        }

        public class FocusChangeEventArgs : EventArgs
        {
            public FocusChangeEventArgs(bool hasFocus) { HasFocus = hasFocus; }
            public bool HasFocus { get; }
        }

        // Focus: one focused view per window (root).
        public bool RequestFocus()
        {
            // Enabled is not checked, and gaining focus sends no accessibility event; Android
            // refuses focus to a disabled view and sends TYPE_VIEW_FOCUSED when focus arrives.
            if (!Focusable && !FocusableInTouchMode || !IsShown) return false;
            var old = Device.FocusedView;
            if (old == this) return true;
            Device.FocusedView = this;
            old?.FocusChange?.Invoke(old, new FocusChangeEventArgs(false));
            FocusChange?.Invoke(this, new FocusChangeEventArgs(true));
            return true;
        }

        // Accessibility
        public class AccessibilityDelegate : Java.Lang.Object
        {
            public virtual void OnInitializeAccessibilityNodeInfo(View host, AccessibilityNodeInfo info) => host.OnInitializeAccessibilityNodeInfo(info);
            public virtual void SendAccessibilityEvent(View host, EventTypes eventType) => host.SendAccessibilityEventInternal(eventType);
        }

        AccessibilityDelegate _accessibilityDelegate;
        public void SetAccessibilityDelegate(AccessibilityDelegate @delegate) => _accessibilityDelegate = @delegate;

        /// <summary>What a screen reader gets for this view: filled by the view, then by its accessibility delegate.</summary>
        public AccessibilityNodeInfo CreateAccessibilityNodeInfo()
        {
            var info = new AccessibilityNodeInfo();
            if (_accessibilityDelegate != null) _accessibilityDelegate.OnInitializeAccessibilityNodeInfo(this, info);
            else OnInitializeAccessibilityNodeInfo(info);
            return info;
        }

        public virtual void OnInitializeAccessibilityNodeInfo(AccessibilityNodeInfo info)
        {
            // This is the short managed type name; Android reports the Java class name, such as
            // android.widget.Button.
            info.ClassName = GetType().Name;
            info.ContentDescription = ContentDescription;
            info.Enabled = Enabled;
            info.Focusable = Focusable;
            info.Clickable = Clickable;
            info.Selected = Selected;
        }

        public void SendAccessibilityEvent(EventTypes eventType)
        {
            if (_accessibilityDelegate != null) _accessibilityDelegate.SendAccessibilityEvent(this, eventType);
            else SendAccessibilityEventInternal(eventType);
        }

        /// <summary>Speaks the text at once; the device keeps what was announced.</summary>
        public void AnnounceForAccessibility(string text)
        {
            // The text is recorded even while the screen reader is off; Android announces only
            // when accessibility is enabled and the view has a parent.
            Device.Announcements.Add(text);
            SendAccessibilityEventInternal(EventTypes.Announcement);
        }

        internal void SendAccessibilityEventInternal(EventTypes eventType)
        {
            // Events are kept whatever the screen reader state; Android sends nothing while
            // accessibility is disabled.
            Device.AccessibilityEvents.Add((this, eventType));
            if (eventType == EventTypes.ViewAccessibilityFocused || (eventType == EventTypes.ViewFocused && Device.ScreenReaderOn))
                Device.AccessibilityFocusedView = this;
        }

        public bool IsAccessibilityFocused => Device.AccessibilityFocusedView == this;

        // Animation: an animation runs to its end at once.
        public Animation Animation { get; private set; }
        public void StartAnimation(Animation animation) { Animation = animation; animation.Run(); }

        public override string ToString() => GetType().Name + (Id != 0 && ResourceTable.TryName(Id, out var n) ? "#" + n.Name : "");
    }

    /// <summary>A one-pass size estimate: exact sizes, match_parent from the parent, wrap_content from the content (text, image, children).</summary>
    static class Layout
    {
        internal static int Size(View v, bool w)
        {
            var lp = v.LayoutParameters;
            int spec = lp == null ? ViewGroup.LayoutParams.WrapContent : (w ? lp.Width : lp.Height);
            if (spec >= 0) return spec;
            if (spec == ViewGroup.LayoutParams.MatchParent)
            {
                if (!(v.Parent is ViewGroup p)) return w ? Device.ScreenWidth : Device.ScreenHeight;
                var m = lp as ViewGroup.MarginLayoutParams;
                int margins = m == null ? 0 : (w ? m.LeftMargin + m.RightMargin : m.TopMargin + m.BottomMargin);
                return Math.Max(0, Size(p, w) - (w ? p.PaddingLeft + p.PaddingRight : p.PaddingTop + p.PaddingBottom) - margins);
            }
            return Content(v, w);
        }

        static int Exact(View v, bool w)
        {
            var lp = v.LayoutParameters;
            int spec = lp == null ? -2 : (w ? lp.Width : lp.Height);
            return spec >= 0 ? spec : Content(v, w);
        }

        static int Content(View v, bool w)
        {
            int pad = w ? v.PaddingLeft + v.PaddingRight : v.PaddingTop + v.PaddingBottom;
            switch (v)
            {
                case Android.Widget.TextView t:
                    var text = string.IsNullOrEmpty(t.Text) ? t.Hint ?? "" : t.Text;
                    var lines = text.Split('\n');
                    return pad + (int)Math.Ceiling(w ? lines.Max(l => l.Length) * t.TextSize * 0.5f : lines.Length * t.TextSize * 1.2f);
                case Android.Widget.ImageView i:
                    return pad + Math.Max(0, w ? i.Drawable?.IntrinsicWidth ?? 0 : i.Drawable?.IntrinsicHeight ?? 0);
                case ViewGroup g:
                    bool along = g is Android.Widget.LinearLayout ll && (ll.Orientation == Android.Widget.Orientation.Horizontal) == w;
                    int total = 0;
                    for (int i = 0; i < g.ChildCount; i++)
                    {
                        var c = g.GetChildAt(i);
                        if (c.Visibility == ViewStates.Gone) continue;
                        int size = Exact(c, w) + Margins(c, w);
                        total = along ? total + size : Math.Max(total, size);
                    }
                    return pad + total;
                default:
                    return pad + Math.Max(0, w ? v.Background?.IntrinsicWidth ?? 0 : v.Background?.IntrinsicHeight ?? 0);
            }
        }

        static int Margins(View c, bool w) => c.LayoutParameters is ViewGroup.MarginLayoutParams m ? (w ? m.LeftMargin + m.RightMargin : m.TopMargin + m.BottomMargin) : 0;

        internal static int Offset(View v, bool w)
        {
            if (!(v.Parent is ViewGroup p)) return 0;
            var m = v.LayoutParameters as ViewGroup.MarginLayoutParams;
            int at = (w ? p.PaddingLeft : p.PaddingTop) + (m == null ? 0 : (w ? m.LeftMargin : m.TopMargin));
            if (p is Android.Widget.LinearLayout ll && (ll.Orientation == Android.Widget.Orientation.Horizontal) == w)
                for (int i = 0; i < p.ChildCount && p.GetChildAt(i) != v; i++)
                {
                    var c = p.GetChildAt(i);
                    if (c.Visibility != ViewStates.Gone) at += Size(c, w) + Margins(c, w);
                }
            return at;
        }
    }
}
