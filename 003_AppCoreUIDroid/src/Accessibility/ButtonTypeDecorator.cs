using Android.Views;
using Android.Views.Accessibility;

namespace AppCoreUI.Droid.Accessibility
{
    /// <summary>
    /// Makes screen readers announce the host as a button, whatever view it is.
    /// </summary>
    public class ButtonTypeDecorator : AccessibilityDecorator
    {
        public const string ButtonClassName = "android.widget.Button";

        public ButtonTypeDecorator(IAccessibilityDecorator decorator = null) : base(decorator)
        {
        }

        protected override void OnInitializeAccessibilityNodeInfo(View host, AccessibilityNodeInfo info)
        {
            info.ClassName = ButtonClassName;
        }
    }
}
