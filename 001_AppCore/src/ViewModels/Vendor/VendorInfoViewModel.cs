using AppCore.ViewModels.Base;

namespace AppCore.ViewModels.Vendor
{
    /// <summary>
    /// A restaurant's address, hours and what it supports.
    /// </summary>
    public class VendorInfoViewModel : ViewModelBase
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
