/*
 * Loads a restaurant and its menu categories by id, and lets the user open one category. Init
 * stores the id and then starts LoadMenu, which fetches the restaurant from the search service and
 * afterwards the categories from the menu service, in that order. Each setter raises its own
 * change notice. Picking a category opens CategoryViewModel with this restaurant id and the
 * category's id, and that view model fetches the category list again itself.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using AppCore.Services;
using AppCore.ViewModels.Base;
using MvvmCross.Core.ViewModels;
using MvvmCross.Platform;
using OloApiClient.Entities;

namespace AppCore.ViewModels.Vendor
{
    /// <summary>
    /// A restaurant's menu, browsed without an order set up (the national menu).
    /// </summary>
    public class VendorMenuViewModel : ViewModelBase
    {
        private Restaurant _restaurant;
        /// <summary>
        /// Stays empty until LoadMenu finishes, so bindings see an empty list rather than null.
        /// </summary>
        private IList<Category> _categories = new List<Category>();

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

        public IList<Category> Categories
        {
            get { return _categories; }
            private set
            {
                _categories = value;
                RaisePropertyChanged(() => Categories);
            }
        }

        public ICommand SelectCategoryCommand => new MvxCommand<Category>(category =>
            ShowViewModel<CategoryViewModel>(new CategoryViewModel.NavigationParameters(RestaurantId, category.Id)));

        public void Init(NavigationParameters parameters)
        {
            RestaurantId = parameters.RestaurantId;
            SafeOperation(LoadMenu(), showLoading: true);
        }

        private async Task LoadMenu()
        {
            Restaurant = await Mvx.Resolve<ISearchService>().GetRestaurant(RestaurantId);
            // Runs only after the restaurant request succeeds, and ToList copies the result into
            // the list the view binds to.
            Categories = (await Mvx.Resolve<IMenuService>().GetCategories(RestaurantId)).ToList();
        }
    }
}
