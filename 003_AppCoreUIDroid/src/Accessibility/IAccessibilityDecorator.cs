using Android.Views;
using Android.Views.Accessibility;

namespace AppCoreUI.Droid.Accessibility
{
    /// <summary>
    /// One link of a chain that edits a view's accessibility node.
    /// </summary>
    public interface IAccessibilityDecorator
    {
        void InitializeAccessibilityNodeInfo(View host, AccessibilityNodeInfo info);
    }
}
