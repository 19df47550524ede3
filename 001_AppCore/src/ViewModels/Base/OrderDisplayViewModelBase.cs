using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Input;
using AppCore.Configuration;
using AppCore.Data.Repositories;
using AppCore.Extensions;
using AppCore.Services;
using AppCore.ViewModels.Checkout;
using MvvmCross.Core.ViewModels;
using MvvmCross.Platform;
using OloApiClient.Entities;

namespace AppCore.ViewModels.Base
{
    /// <summary>
    /// One placed order with its restaurant, and what can be done with it: cancel, save as a
    /// favorite, turn a guest order into an account, reorder, manual fire and curbside check-in.
    /// Each command publishes a CommandFinishedMessage naming itself when done.
    /// </summary>
    public abstract class OrderDisplayViewModelBase : ViewModelBase
    {
        private OrderStatus _order;
        private Restaurant _restaurant;
        private bool _isPendingCheckIn;
        private string _password;
        private string _favoriteName;
        private ICommand _cancelOrderCommand;
        private ICommand _saveFavoriteCommand;
        private ICommand _convertToAccountCommand;
        private ICommand _reOrderCommand;
        private ICommand _manualFireOrderCommand;

        public OrderStatus Order
        {
            get { return _order; }
            protected set
            {
                _order = value;
                RaisePropertyChanged(() => Order);
                RaisePropertyChanged(() => CanManualFire);
                RaisePropertyChanged(() => SupportsCurbside);
            }
        }

        public Restaurant Restaurant
        {
            get { return _restaurant; }
            protected set
            {
                _restaurant = value;
                RaisePropertyChanged(() => Restaurant);
                RaisePropertyChanged(() => CanManualFire);
            }
        }

        /// <summary>
        /// The restaurant holds the order until the guest says they are there.
        /// </summary>
        public bool CanManualFire => Restaurant != null && Restaurant.SupportsManualFire && Order?.Status == OrderState.InProgress;

        public bool SupportsCurbside => Order != null && Configuration.CurbsideTrackingProvider == CurbsideTrackingProvider.FlyBuy
                                        && Configuration.CurbsideSupportedHandoffModes != null && Configuration.CurbsideSupportedHandoffModes.Contains(Order.DeliveryMode);

        public bool IsPendingCheckIn
        {
            get { return _isPendingCheckIn; }
            private set
            {
                _isPendingCheckIn = value;
                RaisePropertyChanged(() => IsPendingCheckIn);
            }
        }

        /// <summary>
        /// Password for the account made from a guest order.
        /// </summary>
        public string Password
        {
            get { return _password; }
            set
            {
                _password = value;
                RaisePropertyChanged(() => Password);
            }
        }

        public string FavoriteName
        {
            get { return _favoriteName; }
            set
            {
                _favoriteName = value;
                RaisePropertyChanged(() => FavoriteName);
            }
        }

        /// <summary>
        /// The signed-in user's name, else the name the guest ordered under.
        /// </summary>
        public string UserFullName => CurrentUser != null
            ? $"{CurrentUser.FirstName} {CurrentUser.LastName}".Trim()
            : $"{Order?.ContactFirstName} {Order?.ContactLastName}".Trim();

        public string ContactNumber => Order?.ContactNumber ?? CurrentUser?.ContactNumber;
        public string VehicleMake => Order?.VehicleMake;
        public string VehicleModel => Order?.VehicleModel;
        public string VehicleColor => Order?.VehicleColor;
        public string VehicleLicensePlate => Order?.VehicleLicensePlate;

        public string FlyBuyCustomerToken => StateManager.FlyBuyCustomerToken;

        public ICommand CancelOrderCommand => _cancelOrderCommand ?? (_cancelOrderCommand = new MvxAsyncCommand(
            () => Finish(_cancelOrderCommand, SafeOperation(CancelOrder(), true, "IsCancellingOrder"))));

        /// <summary>
        /// Saves under FavoriteName; an empty name or one the user already has fails, reported as
        /// an unsuccessful "IsSavingFavorite" operation.
        /// </summary>
        public ICommand SaveFavoriteCommand => _saveFavoriteCommand ?? (_saveFavoriteCommand = new MvxAsyncCommand(
            () => Finish(_saveFavoriteCommand, SafeOperation(SaveFavorite(), true, "IsSavingFavorite"))));

        /// <summary>
        /// Makes an account from the guest order's contact details and Password, and signs it in.
        /// </summary>
        public ICommand ConvertToAccountCommand => _convertToAccountCommand ?? (_convertToAccountCommand = new MvxAsyncCommand(
            () => Finish(_convertToAccountCommand, SafeOperation(ConvertToAccount(), true, "IsCreatingAccount"))));

        /// <summary>
        /// Starts a basket at the order's restaurant with the order's products and shows it.
        /// </summary>
        public ICommand ReOrderCommand => _reOrderCommand ?? (_reOrderCommand = new MvxAsyncCommand(
            () => Finish(_reOrderCommand, SafeOperation(ReOrder(), true, "IsReordering"))));

        /// <summary>
        /// Tells the restaurant the guest has arrived, so the held order is made.
        /// </summary>
        public ICommand ManualFireOrderCommand => _manualFireOrderCommand ?? (_manualFireOrderCommand = new MvxAsyncCommand(
            () => Finish(_manualFireOrderCommand, SafeOperation(ManualFire(), true, "IsFiringOrder"))));

        /// <summary>
        /// Loads the order, its restaurant and whether it waits for check-in.
        /// </summary>
        protected async Task LoadOrder(string orderId)
        {
            Order = await UserService.GetOrder(orderId);
            Restaurant = await Mvx.Resolve<ISearchService>().GetRestaurant(Order.VendorId);
            await UpdatePendingCheckInStatus();
        }

        public async Task UpdatePendingCheckInStatus()
        {
            IsPendingCheckIn = await GetPendingCheckInStatusForOrderAsync(Order);
        }

        /// <summary>
        /// After a curbside check-in: a successful one means the order no longer waits for it.
        /// </summary>
        public async Task HandleCheckInStatus(bool success)
        {
            if (success)
            {
                StateManager.RemoveOrderIdPendingCheckIn(Order?.OloId);
                LogEvent("Curbside", "CheckIn");
            }
            else
                LogCurbsideErrorMessage("Curbside check-in failed", null);

            await UpdatePendingCheckInStatus();
        }

        public Task AddOrderIdPendingCheckIn()
        {
            StateManager.AddOrderIdPendingCheckIn(Order?.OloId);
            return UpdatePendingCheckInStatus();
        }

        public void StoreFlyBuyCustomerToken(string apiToken)
        {
            StateManager.FlyBuyCustomerToken = apiToken;
        }

        public void LogCurbsideErrorMessage(string message, Exception ex)
        {
            Logger?.Error(ex ?? new Exception(message), new Dictionary<string, string> { { "Message", message }, { "OrderId", Order?.OloId } });
        }

        public void LogStoreReviewEvent()
        {
            LogEvent("OrderDetails", "StoreReview");
        }

        /// <summary>
        /// A dialog a command needed was cancelled: the command counts as finished, so focus can
        /// go back to where it started.
        /// </summary>
        public void DialogCanceledFromCommand(ICommand command)
        {
            CurrentCommand = command;
            PublishCommandFinishedMessage();
        }

        private async Task Finish(ICommand command, Task operation)
        {
            await operation;
            CurrentCommand = command;
            PublishCommandFinishedMessage();
        }

        private async Task CancelOrder()
        {
            Order = await UserService.CancelOrder(Order.Id);
            LogEvent("OrderDetails", "CancelOrder");
            StoreMostRecentOrder();
        }

        /// <summary>
        /// The home screen tracks the most recent order from the store, so it is kept current.
        /// </summary>
        private void StoreMostRecentOrder()
        {
            if (Mvx.TryResolve<IKeyValueStore>(out var store) && store.GetMostRecentOrder()?.Id == Order.Id)
                store.UpdateMostRecentOrder(Order, Messenger, false);
        }

        private async Task SaveFavorite()
        {
            await UserService.SaveFavorite(Order.Id, FavoriteName);
            LogEvent("OrderDetails", "SaveFavorite");
        }

        private async Task ConvertToAccount()
        {
            try
            {
                await UserService.CreateAccountFromGuestOrder(Order.Id, Password);
            }
            finally
            {
                Password = string.Empty;
            }
            Order = await UserService.GetOrder(Order.Id);
        }

        private async Task ReOrder()
        {
            await BasketService.StartBasketFromOrder(Order.Id);
            LogEvent("OrderDetails", "Reorder");
            ShowViewModel<BasketViewModel>();
        }

        private async Task ManualFire()
        {
            Order = await UserService.ManualFireOrder(Order.Id);
            LogEvent("OrderDetails", "ManualFire");
            StoreMostRecentOrder();
        }
    }
}
