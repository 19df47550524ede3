/*
 * Chains accessibility tweaks. Each decorator first applies its own change to the node info, then
 * hands the same host and info to its optional inner decorator, so outer changes always run before
 * inner ones.
 */
using Android.Views;
using Android.Views.Accessibility;

namespace AppCoreUI.Droid.Accessibility
{
    public abstract class AccessibilityDecorator : IAccessibilityDecorator
    {
        /// <summary>
        /// Inner decorator; null ends the chain.
        /// </summary>
        private IAccessibilityDecorator _decorator;

        protected AccessibilityDecorator(IAccessibilityDecorator decorator = null)
        {
            _decorator = decorator;
        }

        public void InitializeAccessibilityNodeInfo(View host, AccessibilityNodeInfo info)
        {
            OnInitializeAccessibilityNodeInfo(host, info);

            if (_decorator != null)
            {
                _decorator.InitializeAccessibilityNodeInfo(host, info);
            }
        }

        protected abstract void OnInitializeAccessibilityNodeInfo(View host, AccessibilityNodeInfo info);
    }
}
