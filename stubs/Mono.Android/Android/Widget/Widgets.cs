// Stand-in for Android.Widget: text, image, button and layout widgets holding their state and raising their events.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Emulation;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Text;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
    public enum Orientation { Horizontal = 0, Vertical = 1 }
    public enum ToastLength { Long = 1 }

    public class TextView : View
    {
        public TextView(Context context) : this(context, null) { }
        public TextView(Context context, IAttributeSet attrs) : this(context, attrs, 0) { }
        public TextView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
            _text = XmlAttributeSet.Text(context, attrs, "text") ?? "";
            Hint = XmlAttributeSet.Text(context, attrs, "hint");
            TextSize = XmlAttributeSet.Dim(attrs, "textSize", (int)(14 * Device.Density));
            var color = attrs == null ? null : XmlAttributeSet.Color(context, attrs, "textColor");
            if (color != null) CurrentTextColor = color.Value;
        }

        string _text = "";
        public virtual string Text
        {
            get => _text;
            set
            {
                CheckThread();
                var old = _text;
                _text = value ?? "";
                // Android notifies text watchers on every SetText, even when the text is
                // unchanged; this stub raises TextChanged only when the value differs.
                if (old != _text) OnTextChanged(old);
            }
        }

        internal virtual void OnTextChanged(string old) => TextChanged?.Invoke(this, new TextChangedEventArgs(_text, 0, old.Length, _text.Length));

        public event EventHandler<TextChangedEventArgs> TextChanged;
        public string Hint { get; set; }
        public void SetText(int resid) => Text = Context.GetString(resid);
        public InputTypes InputType { get; set; } = InputTypes.ClassText;
        public float TextSize { get; set; }
        /// <summary>
        /// Android takes the default text color from the theme; this stub starts every TextView at
        /// Color.Black unless textColor is given.
        /// </summary>
        public int CurrentTextColor { get; private set; } = Color.Black;

        public override void OnInitializeAccessibilityNodeInfo(Android.Views.Accessibility.AccessibilityNodeInfo info)
        {
            base.OnInitializeAccessibilityNodeInfo(info);
            info.Text = string.IsNullOrEmpty(Text) ? Hint : Text;
        }
    }

    public class EditText : TextView
    {
        public EditText(Context context) : this(context, null) { }
        public EditText(Context context, IAttributeSet attrs) : this(context, attrs, 0) { }
        public EditText(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { Focusable = true; FocusableInTouchMode = true; Clickable = true; }
    }

    public class Button : TextView
    {
        public Button(Context context) : this(context, null) { }
        public Button(Context context, IAttributeSet attrs) : this(context, attrs, 0) { }
        public Button(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { Focusable = true; Clickable = true; }
    }

    public class ImageView : View
    {
        public ImageView(Context context) : this(context, null) { }
        public ImageView(Context context, IAttributeSet attrs) : this(context, attrs, 0) { }
        public ImageView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
            if (attrs != null) Drawable = XmlAttributeSet.Drawable(context, attrs, "src") ?? XmlAttributeSet.Drawable(context, attrs, "srcCompat");
        }
        public Drawable Drawable { get; private set; }
        public void SetImageResource(int resId) => Drawable = resId == 0 ? null : Context.Resources.GetDrawable(resId, Context.Theme);
        public void SetImageDrawable(Drawable drawable) => Drawable = drawable;
    }

    public class ImageButton : ImageView
    {
        public ImageButton(Context context) : this(context, null) { }
        public ImageButton(Context context, IAttributeSet attrs) : this(context, attrs, 0) { }
        public ImageButton(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { Focusable = true; Clickable = true; }
    }

    public class ProgressBar : View
    {
        public ProgressBar(Context context) : this(context, null) { }
        public ProgressBar(Context context, IAttributeSet attrs) : base(context, attrs) { Indeterminate = XmlAttributeSet.Bool(attrs, "indeterminate", true); }
        public bool Indeterminate { get; set; }
    }

    public class FrameLayout : ViewGroup
    {
        protected FrameLayout(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
        public FrameLayout(Context context) : this(context, null) { }
        public FrameLayout(Context context, IAttributeSet attrs) : this(context, attrs, 0) { }
        public FrameLayout(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }

        protected override ViewGroup.LayoutParams GenerateDefaultLayoutParams() => new LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent);
        public override ViewGroup.LayoutParams GenerateLayoutParams(IAttributeSet attrs) => new LayoutParams(Context, attrs);

        public new class LayoutParams : ViewGroup.MarginLayoutParams
        {
            public LayoutParams(int width, int height) : base(width, height) { }
            public LayoutParams(Context c, IAttributeSet attrs) : base(c, attrs) { }
        }
    }

    public class LinearLayout : ViewGroup
    {
        public LinearLayout(Context context) : this(context, null) { }
        public LinearLayout(Context context, IAttributeSet attrs) : this(context, attrs, 0) { }
        public LinearLayout(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
            Orientation = XmlAttributeSet.Raw(attrs, "orientation") == "vertical" ? Orientation.Vertical : Orientation.Horizontal;
        }

        public Orientation Orientation { get; set; }

        protected override ViewGroup.LayoutParams GenerateDefaultLayoutParams() =>
            Orientation == Orientation.Horizontal ? new LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent) : new LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent);
        public override ViewGroup.LayoutParams GenerateLayoutParams(IAttributeSet attrs) => new LayoutParams(Context, attrs);

        public new class LayoutParams : ViewGroup.MarginLayoutParams
        {
            public LayoutParams(int width, int height) : base(width, height) { }
            public LayoutParams(Context c, IAttributeSet attrs) : base(c, attrs) { float.TryParse(XmlAttributeSet.Raw(attrs, "layout_weight"), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out var w); Weight = w; }
            public float Weight { get; set; }
        }
    }

    public class HorizontalScrollView : FrameLayout
    {
        public HorizontalScrollView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
    }

    public class Toast : Java.Lang.Object
    {
        Toast(Context context, string text, ToastLength duration) { Text = text; Duration = duration; }
        public string Text { get; }
        public ToastLength Duration { get; }
        public static Toast MakeText(Context context, string text, ToastLength duration) => new Toast(context, text, duration);
        /// <summary>
        /// Show only appends the text to Device.Toasts; nothing is displayed and Duration is not
        /// used.
        /// </summary>
        public void Show() => Device.Toasts.Add(Text);
    }
}

namespace Android.Text
{
    [Flags]
    public enum InputTypes
    {
        ClassText = 1,
        TextVariationPassword = 128
    }

    public class TextChangedEventArgs : EventArgs
    {
        public TextChangedEventArgs(IEnumerable<char> text, int start, int beforeCount, int afterCount) { Text = text; Start = start; BeforeCount = beforeCount; AfterCount = afterCount; }
        public IEnumerable<char> Text { get; }
        public int Start { get; }
        public int BeforeCount { get; }
        public int AfterCount { get; }
    }
}
