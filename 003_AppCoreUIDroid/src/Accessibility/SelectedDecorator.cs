using Android.Views;
using Android.Views.Accessibility;

namespace AppCoreUI.Droid.Accessibility
{
    /// <summary>
    /// Reports the host as selected or not, as the owner last set it.
    /// </summary>
    public class SelectedDecorator : AccessibilityDecorator
    {
        public SelectedDecorator(bool isSelected, IAccessibilityDecorator decorator = null) : base(decorator)
        {
            IsSelected = isSelected;
        }

        public bool IsSelected { get; set; }

        protected override void OnInitializeAccessibilityNodeInfo(View host, AccessibilityNodeInfo info)
        {
            info.Selected = IsSelected;
        }
    }
}
