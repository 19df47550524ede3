using AppCore.ViewModels.Base;

namespace AppCore.ViewModels.Vendor
{
    /// <summary>
    /// A restaurant's menu, browsed without an order set up (the national menu).
    /// </summary>
    public class VendorMenuViewModel : ViewModelBase
    {
        public class NavigationParameters
        {
            public NavigationParameters(long restaurantId)
            {
                RestaurantId = restaurantId;
            }

            public long RestaurantId { get; }
        }

        public long RestaurantId { get; private set; }

        public void Init(NavigationParameters parameters)
        {
            RestaurantId = parameters.RestaurantId;
        }
    }
}
