/*
 * Fragment with no behaviour of its own that shows the empty extended-toolbar layout through
 * OloFragmentBase's inflation.
 */
using Android.OS;
using Android.Views;
using MvvmCross.Droid.Shared.Attributes;
using MvvmCross.Droid.Shared.Fragments;
using AppCoreUI.Droid.Views.Vendor;
using AppCoreUI.DroidResources;

namespace AppCoreUI.Droid.Views.Toolbars
{
    public class EmptyToolbarFragment : OloFragmentBase
    {
        protected override int LayoutId => Resource.Layout.EmptyExtendedToolbar;
    }
}
