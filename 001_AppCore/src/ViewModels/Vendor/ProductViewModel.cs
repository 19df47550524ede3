/*
 * Identifies one menu product by two values held in its nested navigation parameters: the
 * restaurant id and the product id. CategoryViewModel fills both when a product is chosen.
 */
using AppCore.ViewModels.Base;

namespace AppCore.ViewModels.Vendor
{
    /// <summary>
    /// One product of a restaurant's menu.
    /// </summary>
    public class ProductViewModel : ViewModelBase
    {
        public class NavigationParameters
        {
            public NavigationParameters(long restaurantId, long productId)
            {
                RestaurantId = restaurantId;
                ProductId = productId;
            }

            public long RestaurantId { get; }
            public long ProductId { get; }
        }
    }
}
