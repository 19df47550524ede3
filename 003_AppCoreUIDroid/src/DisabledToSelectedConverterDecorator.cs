/*
 * Reports a disabled view as selected and every view as enabled. A disabled node becomes Selected
 * true and Enabled true; an enabled one gets Selected false. Any inner decorator then sees Enabled
 * true.
 */
using Android.Views;
using Android.Views.Accessibility;
using AppCore.Services;
using AppCore.ViewModels;
using AppCoreUI.Droid.Accessibility;
using MvvmCross.Platform;

namespace AppCoreUI.Droid
{
    public class DisabledToSelectedConverterDecorator : AccessibilityDecorator
    {
        public DisabledToSelectedConverterDecorator(IAccessibilityDecorator decorator = null) : base(decorator)
        {
        }

        protected override void OnInitializeAccessibilityNodeInfo(View host, AccessibilityNodeInfo info)
        {
            info.Selected = !info.Enabled;
            info.Enabled = true;
        }
    }
}
