using AppCore.ViewModels.Base;

namespace AppCore.ViewModels.Adapters
{
    /// <summary>
    /// Base of the view models that let the user choose a product's options.
    /// </summary>
    public abstract class OptionGroupViewModelBase : ViewModelBase
    {
    }
}
