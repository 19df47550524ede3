using System.Linq;
using System.Threading.Tasks;
using AppCore.Services;
using AppCore.ViewModels.Base;
using MvvmCross.Platform;
using OloApiClient.Entities;

namespace AppCore.ViewModels.Vendor
{
    /// <summary>
    /// One product of a restaurant's menu.
    /// </summary>
    public class ProductViewModel : ViewModelBase
    {
        private Product _product;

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

        public long RestaurantId { get; private set; }

        public Product Product
        {
            get => _product;
            private set
            {
                _product = value;
                RaisePropertyChanged(() => Product);
            }
        }

        public void Init(NavigationParameters parameters)
        {
            RestaurantId = parameters.RestaurantId;
            SafeOperation(LoadProduct(parameters.ProductId), showLoading: true);
        }

        private async Task LoadProduct(long productId)
        {
            var categories = await Mvx.Resolve<IMenuService>().GetCategories(RestaurantId);
            Product = categories.SelectMany(category => category.Products).First(product => product.Id == productId);
        }
    }
}
