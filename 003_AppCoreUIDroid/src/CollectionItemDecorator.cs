/*
 * Puts an optional prefix and a localized position phrase, built from Position and Total, in front
 * of a collection item's accessibility description.
 */
using Android.Views;
using Android.Views.Accessibility;
using AppCoreUI.Droid.Accessibility;
using MvvmCross.Localization;
using MvvmCross.Platform;

namespace AppCoreUI.Droid
{
    public class CollectionItemDecorator : PrependDecorator
    {
        private string _positionText;

        public CollectionItemDecorator(int position, int total, string prefix = "", IAccessibilityDecorator decorator = null) : base(prefix, decorator)
        {
            Prefix = prefix;
            Position = position;
            Total = total;
            // The format text is looked up once here, so IMvxLanguageBinder must already be
            // registered in Mvx when the decorator is constructed.
            _positionText = Mvx.Resolve<IMvxLanguageBinder>().GetText("Android_ADA_CollectionItemDecorator_ItemPosition");
        }

        public string Prefix { get; set; }

        public int Position { get; set; }

        public int Total { get; set; }

        protected override void OnInitializeAccessibilityNodeInfo(View host, AccessibilityNodeInfo info)
        {
            // Text is rebuilt on every call, so Position, Total or Prefix changed after
            // construction are picked up. Position and Total are format arguments 0 and 1. With an
            // empty Prefix the text starts with a space.
            Text = $"{Prefix} {string.Format(_positionText, Position, Total)}, ";
            base.OnInitializeAccessibilityNodeInfo(host, info);
        }
    }
}
