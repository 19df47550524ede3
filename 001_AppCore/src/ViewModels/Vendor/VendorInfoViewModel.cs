/*
 * Looks up one restaurant by id and publishes it for binding. Init stores the id and at once
 * starts LoadRestaurant, which asks the search service for the restaurant. LoadRestaurant assigns
 * the result to Restaurant, whose setter raises the change notice the view needs; RestaurantId
 * itself raises none.
 */
using System.Threading.Tasks;
using AppCore.Services;
using AppCore.ViewModels.Base;
using MvvmCross.Platform;
using OloApiClient.Entities;

namespace AppCore.ViewModels.Vendor
{
    /// <summary>
    /// A restaurant's address, hours and what it supports.
    /// </summary>
    public class VendorInfoViewModel : ViewModelBase
    {
        private Restaurant _restaurant;

        public class NavigationParameters
        {
            public NavigationParameters(long restaurantId)
            {
                RestaurantId = restaurantId;
            }

            public long RestaurantId { get; }
        }

        public long RestaurantId { get; private set; }

        public Restaurant Restaurant
        {
            get { return _restaurant; }
            private set
            {
                _restaurant = value;
                RaisePropertyChanged(() => Restaurant);
            }
        }

        public void Init(NavigationParameters parameters)
        {
            // This must come before the load starts, because LoadRestaurant reads RestaurantId.
            RestaurantId = parameters.RestaurantId;
            SafeOperation(LoadRestaurant(), showLoading: true);
        }

        private async Task LoadRestaurant()
        {
            Restaurant = await Mvx.Resolve<ISearchService>().GetRestaurant(RestaurantId);
        }
    }
}
