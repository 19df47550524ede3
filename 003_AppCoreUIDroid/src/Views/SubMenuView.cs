using AppCore.ViewModels;
using AppCoreUI.DroidResources;

namespace AppCoreUI.Droid.Views
{
    /// <summary>
    /// The items of a sub menu, titled by the sub menu's text.
    /// </summary>
    public class SubMenuView : FragmentBase
    {
        protected override int LayoutId => Resource.Layout.SubMenu;

        protected override void OnLoadingComplete()
        {
            base.OnLoadingComplete();
            Title = ((SubMenuViewModel)ViewModel).Title;
        }
    }
}
