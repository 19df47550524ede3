/*
 * Adds a space and a fixed text to the end of the node's content description, so "Burger" with
 * text "selected" becomes "Burger selected".
 */
using Android.Views;
using Android.Views.Accessibility;

namespace AppCoreUI.Droid.Accessibility
{
    public class AppendDecorator : AccessibilityDecorator
    {
        private readonly string _text;

        public AppendDecorator(string text, IAccessibilityDecorator decorator = null) : base(decorator)
        {
            _text = text;
        }

        protected override void OnInitializeAccessibilityNodeInfo(View host, AccessibilityNodeInfo info)
        {
            // A null description concatenates as empty, which leaves a leading space: null plus
            // "selected" gives " selected".
            info.ContentDescription = info.ContentDescription + " " + _text;
        }
    }
}
