using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using OloApiClient.Entities;

namespace AppCore.Services
{
    /// <summary>
    /// The signed-in user and that user's orders and favourites. Failed calls throw OloApiException.
    /// </summary>
    public interface IUserService
    {
        /// <summary>
        /// Null when nobody is signed in.
        /// </summary>
        User CurrentUser { get; }

        event EventHandler CurrentUserChanged;

        /// <summary>
        /// Makes an account from a guest order's contact details and signs it in.
        /// </summary>
        Task<User> CreateAccountFromGuestOrder(string orderId, string password);

        /// <summary>
        /// Newest first; null when nobody is signed in.
        /// </summary>
        Task<IEnumerable<OrderStatus>> ListRecentOrders();

        Task<OrderStatus> GetOrder(string orderId);

        /// <summary>
        /// Null when the order has no delivery status (not a dispatch order, or unknown).
        /// </summary>
        Task<DeliveryStatus> GetDeliveryStatus(string orderId);

        Task<OrderStatus> CancelOrder(string orderId);

        /// <summary>
        /// Tells the restaurant the guest has arrived, so an order held for manual fire is made.
        /// </summary>
        Task<OrderStatus> ManualFireOrder(string orderId);

        /// <summary>
        /// Saves the order's products as a favourite of the signed-in user. The name must be
        /// non-empty and not already used by that user.
        /// </summary>
        Task<Favorite> SaveFavorite(string orderId, string name);
    }
}
