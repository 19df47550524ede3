using AppCoreUI.Droid.Views.Toolbars;
using AppCoreUI.DroidResources;

namespace AppCoreUI.Droid.Views.Vendor
{
    /// <summary>
    /// The restaurants found, nearest first; the search field and the list or map tabs sit in its
    /// toolbar fragment.
    /// </summary>
    public class FindLocationsView : FragmentBase
    {
        protected override int LayoutId => Resource.Layout.Vendor_FindLocations;

        protected override void OnLoadingComplete()
        {
            base.OnLoadingComplete();
            Title = GetLanguage("FindLocations_Title");
        }

        public override OloFragmentBase CreateToolbarFragment()
        {
            return new FindLocationsToolbarFragment();
        }
    }
}
