/*
 * Every change made here raises PropertyChanged with the name of the changed property. A change of
 * user in the user service is passed on as a change of IsUserLoggedIn. The pending check-in list
 * is read from the store, copied, changed and written back whole.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using AppCore.Data.Repositories;
using AppCore.Services;
using StoreKey = AppCore.Data.Entities.KeyValuePair.StoreKey;

namespace AppCore
{
    /// <summary>
    /// Holds the deep link in memory and the curbside token and pending check-in order ids in the
    /// key/value store; whether a user is signed in comes from the user service.
    /// </summary>
    public class StateManager : IStateManager
    {
        private readonly IKeyValueStore _keyValueStore;
        private readonly IUserService _userService;
        private string _deepLinkUrl;

        public StateManager(IKeyValueStore keyValueStore, IUserService userService)
        {
            _keyValueStore = keyValueStore;
            _userService = userService;
            // Lets listeners bound to this object see sign-ins and sign-outs.
            _userService.CurrentUserChanged += (sender, args) => OnPropertyChanged(nameof(IsUserLoggedIn));
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public bool IsUserLoggedIn => _userService.CurrentUser != null;

        public string DeepLinkUrl
        {
            get { return _deepLinkUrl; }
            set
            {
                _deepLinkUrl = value;
                // CallerMemberName supplies "DeepLinkUrl" as the property name.
                OnPropertyChanged();
            }
        }

        public string FlyBuyCustomerToken
        {
            get { return _keyValueStore.Get<string>(StoreKey.FlyBuyCustomerToken); }
            set
            {
                _keyValueStore.Store(StoreKey.FlyBuyCustomerToken, value);
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Reads the store on each access. When nothing is stored, it returns an empty list.
        /// </summary>
        public IReadOnlyCollection<string> OrderIdsPendingCheckIn =>
            _keyValueStore.Get<List<string>>(StoreKey.OrderIdsPendingCheckIn) ?? new List<string>();

        public void AddOrderIdPendingCheckIn(string orderId)
        {
            var orderIds = new List<string>(OrderIdsPendingCheckIn);
            // Null, empty or already listed ids change nothing and raise no event. For example,
            // adding "A" twice stores ["A"] only once.
            if (string.IsNullOrEmpty(orderId) || orderIds.Contains(orderId)) return;
            orderIds.Add(orderId);
            _keyValueStore.Store(StoreKey.OrderIdsPendingCheckIn, orderIds);
            OnPropertyChanged(nameof(OrderIdsPendingCheckIn));
        }

        public void RemoveOrderIdPendingCheckIn(string orderId)
        {
            var orderIds = new List<string>(OrderIdsPendingCheckIn);
            // Remove returns false when the id is absent, so there is no write and no event.
            if (!orderIds.Remove(orderId)) return;
            _keyValueStore.Store(StoreKey.OrderIdsPendingCheckIn, orderIds);
            OnPropertyChanged(nameof(OrderIdsPendingCheckIn));
        }

        private void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
