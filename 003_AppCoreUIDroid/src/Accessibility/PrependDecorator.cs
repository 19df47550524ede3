using Android.Views;
using Android.Views.Accessibility;

namespace AppCoreUI.Droid.Accessibility
{
    public class PrependDecorator : AccessibilityDecorator
    {
        public PrependDecorator(string text, IAccessibilityDecorator decorator = null) : base(decorator)
        {
            Text = text;
        }

        public string Text { get; set; }

        /// <summary>
        /// Puts the text right before the description; the text brings its own separator.
        /// </summary>
        protected override void OnInitializeAccessibilityNodeInfo(View host, AccessibilityNodeInfo info)
        {
            info.ContentDescription = Text + info.ContentDescription;
        }
    }
}
