using AppCore.ViewModels.Base;
using OloApiClient.Entities;

namespace AppCore.ViewModels.Checkout
{
    /// <summary>
    /// Sets up a new order (handoff mode and time) at one restaurant.
    /// </summary>
    public class OrderSetupViewModel : ViewModelBase
    {
        public class NavigationParameters
        {
            public OrderMode Mode { get; private set; }
            public long RestaurantId { get; private set; }

            public static NavigationParameters CreateOrderSetup(OrderMode mode, long restaurantId)
            {
                return new NavigationParameters { Mode = mode, RestaurantId = restaurantId };
            }
        }
    }
}
