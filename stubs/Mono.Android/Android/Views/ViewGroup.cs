// Stand-in for Android.Views.ViewGroup: a view holding child views and their layout parameters.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Runtime;
using Android.Util;

namespace Android.Views
{
    public abstract class ViewGroup : View, IViewParent
    {
        readonly List<View> _children = new List<View>();

        protected ViewGroup(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
        protected ViewGroup(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }

        public int ChildCount => _children.Count;
        public View GetChildAt(int index) => index >= 0 && index < _children.Count ? _children[index] : null;

        public void AddView(View child) => AddView(child, -1);
        public void AddView(View child, int index) => AddView(child, index, child.LayoutParameters ?? GenerateDefaultLayoutParams());
        public void AddView(View child, LayoutParams @params) => AddView(child, -1, @params);
        public virtual void AddView(View child, int index, LayoutParams @params)
        {
            CheckThread();
            // Android throws Java.Lang.IllegalStateException with this message; this stub throws
            // InvalidOperationException instead.
            if (child.Parent != null) throw new InvalidOperationException("The specified child already has a parent. You must call RemoveView() on the child's parent first.");
            child.LayoutParameters = @params;
            child.Parent = this;
            // An index past the end appends the child here, where Android throws
            // IndexOutOfBoundsException; only a negative index appends there.
            if (index < 0 || index > _children.Count) _children.Add(child); else _children.Insert(index, child);
            OnViewAdded(child);
        }

        public virtual void RemoveView(View view)
        {
            CheckThread();
            if (_children.Remove(view)) { view.Parent = null; OnViewRemoved(view); }
        }
        public virtual void RemoveAllViews() { foreach (var c in _children.ToArray()) RemoveView(c); }

        public virtual void OnViewAdded(View child) { }
        public virtual void OnViewRemoved(View child) { }

        /// <summary>
        /// Android's ViewGroup gives plain LayoutParams from both of these; this stub gives
        /// MarginLayoutParams.
        /// </summary>
        protected virtual LayoutParams GenerateDefaultLayoutParams() => new MarginLayoutParams(LayoutParams.WrapContent, LayoutParams.WrapContent);
        public virtual LayoutParams GenerateLayoutParams(IAttributeSet attrs) => new MarginLayoutParams(Context, attrs);

        internal override View FindViewTraversal(int id)
        {
            if (Id == id) return this;
            foreach (var c in _children)
            {
                var v = c.FindViewTraversal(id);
                if (v != null) return v;
            }
            return null;
        }

        public class LayoutParams : Java.Lang.Object
        {
            public const int MatchParent = -1, WrapContent = -2;
            public LayoutParams(int width, int height) { Width = width; Height = height; }
            public LayoutParams(LayoutParams source) { Width = source.Width; Height = source.Height; }
            /// <summary>
            /// A missing layout_width or layout_height falls back to WrapContent here, where
            /// Android throws.
            /// </summary>
            public LayoutParams(Context c, IAttributeSet attrs)
            {
                Width = XmlAttributeSet.Dim(attrs, "layout_width", WrapContent);
                Height = XmlAttributeSet.Dim(attrs, "layout_height", WrapContent);
            }
            public int Width { get; set; }
            public int Height { get; set; }
        }

        public class MarginLayoutParams : LayoutParams
        {
            public MarginLayoutParams(int width, int height) : base(width, height) { }
            public MarginLayoutParams(LayoutParams source) : base(source)
            {
                if (source is MarginLayoutParams m) SetMargins(m.LeftMargin, m.TopMargin, m.RightMargin, m.BottomMargin);
            }
            public MarginLayoutParams(Context c, IAttributeSet attrs) : base(c, attrs)
            {
                // Here a specific side or horizontal/vertical attribute overrides layout_margin,
                // and start/end are folded into left/right; on Android a set layout_margin wins
                // for all four sides, and start/end are resolved separately.
                int m = XmlAttributeSet.Dim(attrs, "layout_margin", 0);
                LeftMargin = XmlAttributeSet.Dim(attrs, "layout_marginLeft", XmlAttributeSet.Dim(attrs, "layout_marginStart", XmlAttributeSet.Dim(attrs, "layout_marginHorizontal", m)));
                RightMargin = XmlAttributeSet.Dim(attrs, "layout_marginRight", XmlAttributeSet.Dim(attrs, "layout_marginEnd", XmlAttributeSet.Dim(attrs, "layout_marginHorizontal", m)));
                TopMargin = XmlAttributeSet.Dim(attrs, "layout_marginTop", XmlAttributeSet.Dim(attrs, "layout_marginVertical", m));
                BottomMargin = XmlAttributeSet.Dim(attrs, "layout_marginBottom", XmlAttributeSet.Dim(attrs, "layout_marginVertical", m));
                Gravity = XmlAttributeSet.Raw(attrs, "layout_gravity");
            }
            public int LeftMargin { get; set; }
            public int TopMargin { get; set; }
            public int RightMargin { get; set; }
            public int BottomMargin { get; set; }
            /// <summary>android:layout_gravity as written ("start", "center|bottom").</summary>
            internal string Gravity { get; set; }
            public void SetMargins(int left, int top, int right, int bottom) { LeftMargin = left; TopMargin = top; RightMargin = right; BottomMargin = bottom; }
        }
    }
}
