using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using AppCore.Configuration;
using AppCore.Data.Repositories;
using AppCore.Extensions;
using AppCore.Logging;
using AppCore.Messaging.Messages;
using AppCore.Services;
using AppCore.ViewModels.Base;
using AppCore.ViewModels.User;
using AppCore.ViewModels.Vendor;
using MvvmCross.Core.ViewModels;
using MvvmCross.Plugins.Messenger;
using OloApiClient.Entities;

namespace AppCore.ViewModels
{
    /// <summary>
    /// A view model that shows a list of menu items. MenuItems holds the items of AllMenuItems that
    /// are visible for the current user and stored values; it is rebuilt when the user or the most
    /// recent order changes and after every safe operation.
    /// </summary>
    public abstract class MenuViewModelBase : ViewModelBase
    {
        private readonly IKeyValueStore _keyValueStore;
        private readonly MvxSubscriptionToken _mostRecentOrderToken;
        private IList<IMenuItem> _menuItems;

        protected MenuViewModelBase(IMvxMessenger messenger, IBasketService basketService, IAppConfiguration configuration, IUserService userService, ILogger logger, IAnalyticsDispatcher analyticsEngine, IKeyValueStore keyValueStore)
            : base(messenger, basketService, configuration, userService, logger, analyticsEngine)
        {
            _keyValueStore = keyValueStore;
            _mostRecentOrderToken = Messenger.Subscribe<MostRecentOrderChangedMessage>(message => UpdateVisibleMenuItems());
            SafeOperationCompleted += (sender, args) => UpdateVisibleMenuItems();
        }

        protected abstract IEnumerable<IMenuItem> AllMenuItems { get; }

        /// <summary>
        /// Built on first read; each rebuild is a new list announced by PropertyChanged.
        /// </summary>
        public IList<IMenuItem> MenuItems => _menuItems ?? (_menuItems = VisibleMenuItems());

        /// <summary>
        /// Raised for a selected item this view model cannot show itself.
        /// </summary>
        public event EventHandler<IMenuItem> UnhandledMenuItem;

        public ICommand MenuItemSelectedCommand => new MvxCommand<IMenuItem>(OnMenuItemSelected);

        protected void UpdateVisibleMenuItems()
        {
            _menuItems = VisibleMenuItems();
            RaisePropertyChanged(() => MenuItems);
        }

        /// <summary>
        /// The base keeps no order of its own; it only brings the menu up to date.
        /// </summary>
        protected virtual Task UpdateMostRecentOrder()
        {
            UpdateVisibleMenuItems();
            return Task.CompletedTask;
        }

        public override void OnResume()
        {
            base.OnResume();
            UpdateVisibleMenuItems();
        }

        /// <summary>
        /// A change of user changes what is visible.
        /// </summary>
        protected override void OnCurrentUserChanged()
        {
            base.OnCurrentUserChanged();
            UpdateVisibleMenuItems();
        }

        /// <summary>
        /// A new order waiting for check-in may become the most recent order.
        /// </summary>
        protected override void OnStateChanged(string propertyName)
        {
            base.OnStateChanged(propertyName);
            if (propertyName == nameof(IStateManager.OrderIdsPendingCheckIn))
                UpdateMostRecentOrder();
        }

        protected override void OnDispose()
        {
            Messenger.Unsubscribe<MostRecentOrderChangedMessage>(_mostRecentOrderToken);
            base.OnDispose();
        }

        private IList<IMenuItem> VisibleMenuItems()
        {
            var user = CurrentUser;
            return (AllMenuItems ?? Enumerable.Empty<IMenuItem>()).Where(item => item.IsVisible(user, _keyValueStore)).ToList();
        }

        private void OnMenuItemSelected(IMenuItem item)
        {
            switch (item)
            {
                case null:
                    return;
                case ViewModelCommandMenuItem commandItem:
                    commandItem.Command?.Execute(null);
                    break;
                case StandardMenuItem standardItem:
                    ShowViewModel(standardItem.ViewModelType);
                    break;
                case StartOrderMenuItem startOrderItem:
                    ShowViewModel<FindLocationsViewModel>(new FindLocationsViewModel.NavigationParameters(startOrderItem.Mode));
                    break;
                case SubMenuItem subMenuItem:
                    ShowViewModel<SubMenuViewModel>(new SubMenuViewModel.NavigationParameters(subMenuItem.Text, subMenuItem.Children));
                    break;
                case WebViewMenuItem webViewItem:
                    ShowViewModel<WebViewModel>(new WebViewModel.NavigationParameters(webViewItem.Text, webViewItem.Url));
                    break;
                case RecentOrdersMenuItem _:
                    ShowViewModel<RecentOrdersViewModel>(new RecentOrdersViewModel.NavigationParameters(false, OrderState.Pending));
                    break;
                case ViewMostRecentGuestOrderMenuItem _:
                    var recentOrder = _keyValueStore.GetMostRecentOrder();
                    if (recentOrder != null)
                        ShowViewModel<OrderDetailsViewModel>(new OrderDetailsViewModel.NavigationParameters(recentOrder.Id));
                    break;
                case FavoritesMenuItem _:
                    ShowViewModel<FavoritesViewModel>();
                    break;
                default:
                    UnhandledMenuItem?.Invoke(this, item);
                    break;
            }
        }
    }
}
