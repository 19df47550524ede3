using AppCore.ViewModels.Vendor;
using AppCoreUI.DroidResources;

namespace AppCoreUI.Droid.Views.Vendor
{
    /// <summary>
    /// A restaurant's menu categories, titled by the restaurant's name.
    /// </summary>
    public class VendorMenuView : FragmentBase
    {
        protected override int LayoutId => Resource.Layout.Vendor_Menu;

        protected override void OnLoadingComplete()
        {
            base.OnLoadingComplete();
            Title = ((VendorMenuViewModel)ViewModel).Restaurant?.Name;
        }
    }
}
