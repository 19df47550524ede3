/*
 * Loads one category of a restaurant's menu and exposes the disclaimers its products need, plus a
 * command that opens a product. Init stores the restaurant id and then starts LoadCategory.
 * LoadCategory fetches every category of that restaurant from the menu service and keeps the one
 * with the requested id. The Category setter raises change notices for Disclaimers and
 * HasDisclaimers as well as Category, because both are computed from it. Choosing a product opens
 * ProductViewModel with the same restaurant id.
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
    /// One menu category of a restaurant: its products, and the disclaimers they call for.
    /// </summary>
    public class CategoryViewModel : ViewModelBase
    {
        private Category _category;

        public class NavigationParameters
        {
            public NavigationParameters(long restaurantId, long categoryId)
            {
                RestaurantId = restaurantId;
                CategoryId = categoryId;
            }

            public long RestaurantId { get; }
            public long CategoryId { get; }
        }

        public long RestaurantId { get; private set; }

        public Category Category
        {
            get { return _category; }
            private set
            {
                _category = value;
                RaisePropertyChanged(() => Category);
                RaisePropertyChanged(() => Disclaimers);
                RaisePropertyChanged(() => HasDisclaimers);
            }
        }

        /// <summary>
        /// Products showing calories carry the calorie disclaimer.
        /// </summary>
        public IList<string> Disclaimers => Category != null && Category.Products.Any(p => p.BaseCalories.HasValue || p.MaxCalories.HasValue)
            ? new List<string> { Language.GetText("Disclaimer_Calories") }
            : new List<string>();

        /// <summary>
        /// Builds the Disclaimers list anew on each read, so it always matches the current
        /// Category.
        /// </summary>
        public bool HasDisclaimers => Disclaimers.Count > 0;

        public ICommand SelectProductCommand => new MvxCommand<Product>(product =>
            ShowViewModel<ProductViewModel>(new ProductViewModel.NavigationParameters(RestaurantId, product.Id)));

        public void Init(NavigationParameters parameters)
        {
            RestaurantId = parameters.RestaurantId;
            // RestaurantId must be set first, because LoadCategory reads it before its first
            // await.
            SafeOperation(LoadCategory(parameters.CategoryId), showLoading: true);
        }

        private async Task LoadCategory(long categoryId)
        {
            var categories = await Mvx.Resolve<IMenuService>().GetCategories(RestaurantId);
            // First throws InvalidOperationException when no fetched category has this id, and
            // Category then stays unset.
            Category = categories.First(category => category.Id == categoryId);
        }
    }
}
