using AppCore.ViewModels.Base;

namespace AppCore.ViewModels.Checkout
{
    /// <summary>
    /// The open basket, CurrentBasket.
    /// </summary>
    public class BasketViewModel : ViewModelBase
    {
    }
}
