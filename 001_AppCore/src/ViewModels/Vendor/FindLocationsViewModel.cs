using System.Windows.Input;
using AppCore.ViewModels.Checkout;
using MvvmCross.Core.ViewModels;
using OloApiClient.Entities;

namespace AppCore.ViewModels.Vendor
{
    /// <summary>
    /// Finds a restaurant to start an order of the given mode at.
    /// </summary>
    public class FindLocationsViewModel : FindLocationsViewModelBase
    {
        public class NavigationParameters
        {
            public NavigationParameters(OrderMode mode)
            {
                Mode = mode;
            }

            public OrderMode Mode { get; }
        }

        public OrderMode Mode { get; private set; }

        /// <summary>
        /// As for the closest location on the home page: order setup, else the national menu,
        /// else the restaurant's info popup.
        /// </summary>
        public ICommand SelectRestaurantCommand => new MvxCommand<Restaurant>(restaurant =>
        {
            BasketService.CloseBasket();
            if (restaurant.SupportsOnlineOrdering)
                ShowViewModel<OrderSetupViewModel>(OrderSetupViewModel.NavigationParameters.CreateOrderSetup(Mode, restaurant.Id));
            else if (restaurant.SupportsNationalMenu)
                ShowViewModel<VendorMenuViewModel>(new VendorMenuViewModel.NavigationParameters(restaurant.Id));
            else
                ShowPopupViewModel<VendorInfoViewModel>(new VendorInfoViewModel.NavigationParameters(restaurant.Id));
        });

        public void Init(NavigationParameters parameters)
        {
            Mode = parameters.Mode;
        }
    }
}
