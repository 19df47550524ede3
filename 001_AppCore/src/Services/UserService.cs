/*
 * Passes order, favorite and account requests through to the Olo API and keeps the signed-in user.
 * Within this class, only CreateAccountFromGuestOrder sets CurrentUser, and each set raises
 * CurrentUserChanged. Recent orders and favorites send the current user's auth token.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using OloApiClient;
using OloApiClient.Entities;

namespace AppCore.Services
{
    public class UserService : IUserService
    {
        private readonly OloApi _api;
        private User _currentUser;

        public UserService(OloApi api)
        {
            _api = api;
        }

        public User CurrentUser
        {
            get { return _currentUser; }
            // Raises CurrentUserChanged on every assignment, even when the new user is the same as
            // the old one.
            private set
            {
                _currentUser = value;
                CurrentUserChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public event EventHandler CurrentUserChanged;

        public async Task<User> CreateAccountFromGuestOrder(string orderId, string password)
        {
            // If the API call throws, CurrentUser keeps its old value. Otherwise the event fires
            // before the new user is returned.
            return CurrentUser = await _api.CreateUserFromGuestOrder(orderId, password);
        }

        public async Task<IEnumerable<OrderStatus>> ListRecentOrders()
        {
            // Without a user there is no list; callers then fall back to the stored order.
            if (CurrentUser == null)
                return null;
            return await _api.GetRecentOrders(CurrentUser.AuthToken);
        }

        public Task<OrderStatus> GetOrder(string orderId)
        {
            return _api.GetOrder(orderId);
        }

        public async Task<DeliveryStatus> GetDeliveryStatus(string orderId)
        {
            try
            {
                // The await inside the try lets an OloApiException from the asynchronous call be
                // caught here. Any other exception still reaches the caller.
                return await _api.GetDeliveryStatus(orderId);
            }
            catch (OloApiException)
            {
                return null;
            }
        }

        public Task<OrderStatus> CancelOrder(string orderId)
        {
            return _api.CancelOrder(orderId);
        }

        public Task<OrderStatus> ManualFireOrder(string orderId)
        {
            return _api.ArriveOrder(orderId);
        }

        public Task<Favorite> SaveFavorite(string orderId, string name)
        {
            // With no signed-in user, a null token goes to the API.
            return _api.CreateFavorite(CurrentUser?.AuthToken, orderId, name);
        }
    }
}
