using AppCore.ViewModels.Vendor;
using AppCoreUI.DroidResources;

namespace AppCoreUI.Droid.Views.Vendor
{
    /// <summary>
    /// A restaurant's address and telephone, titled by its name.
    /// </summary>
    public class VendorInfoView : FragmentBase
    {
        protected override int LayoutId => Resource.Layout.Vendor_Info;

        protected override void OnLoadingComplete()
        {
            base.OnLoadingComplete();
            Title = ((VendorInfoViewModel)ViewModel).Restaurant?.Name;
        }
    }
}
