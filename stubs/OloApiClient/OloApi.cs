// Stands in for the ordering API client: each call is answered by an OloApiServer instead of the network.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using OloApiClient.Entities;

namespace OloApiClient
{
    /// <summary>
    /// Calls fail with OloApiException, carried by the returned task.
    /// </summary>
    public class OloApi
    {
        readonly OloApiServer _server;

        public OloApi() { }

        public OloApi(OloApiServer server)
        {
            _server = server;
        }

        // Read on each call, so a later OloApiServer.Load is seen by an existing client.
        OloApiServer Server => _server ?? OloApiServer.Default;

        static Task<T> Call<T>(Func<T> call) => Task.Run(call);

        public Task<IList<Restaurant>> GetRestaurantsNear(double latitude, double longitude, double radiusMiles)
            => Call(() => Server.RestaurantsNear(latitude, longitude, radiusMiles));

        public Task<Restaurant> GetRestaurant(long restaurantId) => Call(() => Server.Restaurant(restaurantId));

        public Task<IList<Category>> GetMenu(long restaurantId) => Call(() => Server.Menu(restaurantId));

        public Task<User> CreateUserFromGuestOrder(string orderId, string password)
            => Call(() => Server.CreateUserFromGuestOrder(orderId, password));

        public Task<IList<OrderStatus>> GetRecentOrders(string authToken) => Call(() => Server.RecentOrders(authToken));

        public Task<OrderStatus> GetOrder(string orderId) => Call(() => Server.Order(orderId));

        public Task<DeliveryStatus> GetDeliveryStatus(string orderId) => Call(() => Server.DeliveryStatus(orderId));

        public Task<OrderStatus> CancelOrder(string orderId) => Call(() => Server.CancelOrder(orderId));

        public Task<OrderStatus> ArriveOrder(string orderId) => Call(() => Server.ArriveOrder(orderId));

        public Task<Favorite> CreateFavorite(string authToken, string orderId, string name)
            => Call(() => Server.CreateFavorite(authToken, orderId, name));

        public Task<Basket> CreateBasketFromOrder(string orderId) => Call(() => Server.CreateBasketFromOrder(orderId));
    }
}
