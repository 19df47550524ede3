// Stands in for the ordering API's server: an in-memory store seeded from a JSON data file, changed by the calls.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Serialization;
using OloApiClient.Entities;
using OloApiClient.Entities.Base;

namespace OloApiClient
{
    public class OloApiException : Exception
    {
        public OloApiException(string message) : base(message) { }
    }

    public class OloApiServer
    {
        // Environment variable naming the data file that seeds Default.
        public const string DataFileSetting = "OLOAPI_DATA_FILE";

        static readonly JsonSerializerOptions Json = new JsonSerializerOptions
        {
            PropertyNamingPolicy = JsonNamingPolicy.CamelCase,
            PropertyNameCaseInsensitive = true,
            Converters = { new JsonStringEnumConverter() }
        };

        static readonly object DefaultGate = new object();
        static OloApiServer _default;

        readonly object _gate = new object();
        readonly StoreData _data;
        readonly Dictionary<string, User> _sessions = new Dictionary<string, User>();
        readonly Dictionary<string, Basket> _baskets = new Dictionary<string, Basket>();

        OloApiServer(StoreData data)
        {
            _data = data;
            // Order lines and orders may leave out the names the menu and restaurant already give.
            foreach (var order in _data.Orders)
            {
                var restaurant = _data.Restaurants.FirstOrDefault(r => r.Id == order.VendorId);
                order.VendorName ??= restaurant?.Name;
                foreach (var line in order.Products.Where(p => p.Name == null))
                    line.Name = FindProduct(restaurant, line.ProductId)?.Name;
            }
        }

        /// <summary>
        /// The store the parameterless client uses: the file named by OLOAPI_DATA_FILE, or an empty
        /// store when the setting is not set, until Load replaces it.
        /// </summary>
        public static OloApiServer Default
        {
            get
            {
                lock (DefaultGate)
                {
                    if (_default == null)
                    {
                        var path = System.Environment.GetEnvironmentVariable(DataFileSetting);
                        _default = string.IsNullOrEmpty(path) ? FromJson("{}") : FromFile(path);
                    }
                    return _default;
                }
            }
        }

        public static void Load(string path)
        {
            var server = FromFile(path);
            lock (DefaultGate) _default = server;
        }

        public static OloApiServer FromFile(string path) => FromJson(File.ReadAllText(path));

        public static OloApiServer FromJson(string json) => new OloApiServer(JsonSerializer.Deserialize<StoreData>(json, Json));

        public IList<Restaurant> RestaurantsNear(double latitude, double longitude, double radiusMiles)
        {
            lock (_gate)
                return _data.Restaurants.Select(r =>
                    {
                        var found = Copy<Restaurant>(r);
                        found.Distance = Miles(latitude, longitude, r.Latitude, r.Longitude);
                        return found;
                    })
                    .Where(r => r.Distance <= radiusMiles).OrderBy(r => r.Distance).ToList();
        }

        public Restaurant Restaurant(long restaurantId)
        {
            lock (_gate) return Copy<Restaurant>(FindRestaurant(restaurantId));
        }

        public IList<Category> Menu(long restaurantId)
        {
            lock (_gate) return Copy(FindRestaurant(restaurantId).Menu);
        }

        /// <summary>
        /// Makes an account from a guest order's contact details; the order then belongs to it.
        /// </summary>
        public User CreateUserFromGuestOrder(string orderId, string password)
        {
            lock (_gate)
            {
                var order = FindOrder(orderId);
                if (!order.IsGuestOrder)
                    throw new OloApiException("This order already belongs to an account.");
                var user = AddUser(order.ContactFirstName, order.ContactLastName, order.ContactEmail, password, order.ContactNumber);
                order.IsGuestOrder = false;
                order.UserEmail = user.EmailAddress;
                return StartSession(user);
            }
        }

        /// <summary>
        /// The user's orders, newest first.
        /// </summary>
        public IList<OrderStatus> RecentOrders(string authToken)
        {
            lock (_gate)
            {
                var user = SessionUser(authToken);
                return _data.Orders.Where(o => SameEmail(o.UserEmail, user.EmailAddress))
                    .OrderByDescending(o => o.TimePlaced).Select(Copy<OrderStatus>).ToList();
            }
        }

        public OrderStatus Order(string orderId)
        {
            lock (_gate) return Copy<OrderStatus>(FindOrder(orderId));
        }

        public DeliveryStatus DeliveryStatus(string orderId)
        {
            lock (_gate)
            {
                var order = FindOrder(orderId);
                if (order.DeliveryMode != DeliveryMode.Dispatch)
                    throw new OloApiException("This order is not delivered.");
                return new DeliveryStatus { OrderId = order.Id, Deliveries = order.Deliveries == null ? null : Copy(order.Deliveries) };
            }
        }

        /// <summary>
        /// Only an order not yet made (pending, or held for manual fire) can be cancelled; its
        /// deliveries are cancelled with it.
        /// </summary>
        public OrderStatus CancelOrder(string orderId)
        {
            lock (_gate)
            {
                var order = FindOrder(orderId);
                if (order.Status != OrderState.Pending && order.Status != OrderState.InProgress)
                    throw new OloApiException("This order can no longer be cancelled.");
                order.Status = OrderState.Cancelled;
                foreach (var delivery in order.Deliveries ?? new List<Delivery>())
                    delivery.Status = DeliveryState.Cancelled;
                return Copy<OrderStatus>(order);
            }
        }

        /// <summary>
        /// The guest has arrived: an order held for manual fire goes to the kitchen.
        /// </summary>
        public OrderStatus ArriveOrder(string orderId)
        {
            lock (_gate)
            {
                var order = FindOrder(orderId);
                if (order.Status != OrderState.InProgress)
                    throw new OloApiException("This order is not waiting for the guest.");
                order.Status = OrderState.Submitted;
                return Copy<OrderStatus>(order);
            }
        }

        /// <summary>
        /// Saves an order's products under a name; the name must be non-empty and new to the user.
        /// </summary>
        public Favorite CreateFavorite(string authToken, string orderId, string name)
        {
            lock (_gate)
            {
                var user = SessionUser(authToken);
                var order = FindOrder(orderId);
                name = name?.Trim();
                if (string.IsNullOrEmpty(name))
                    throw new OloApiException("A favorite needs a name.");
                if (_data.Favorites.Any(f => SameEmail(f.UserEmail, user.EmailAddress) && string.Equals(f.Name, name, StringComparison.OrdinalIgnoreCase)))
                    throw new OloApiException("A favorite with this name already exists.");
                var favorite = new FavoriteData
                {
                    Id = _data.Favorites.Select(f => f.Id).DefaultIfEmpty().Max() + 1,
                    Name = name,
                    VendorId = order.VendorId,
                    Products = Copy(order.Products),
                    UserEmail = user.EmailAddress
                };
                _data.Favorites.Add(favorite);
                return Copy<Favorite>(favorite);
            }
        }

        public IList<Favorite> Favorites(string authToken)
        {
            lock (_gate)
            {
                var user = SessionUser(authToken);
                return _data.Favorites.Where(f => SameEmail(f.UserEmail, user.EmailAddress)).Select(Copy<Favorite>).ToList();
            }
        }

        /// <summary>
        /// A basket at the order's restaurant with the order's products still on the menu, at
        /// today's prices.
        /// </summary>
        public Basket CreateBasketFromOrder(string orderId)
        {
            lock (_gate)
            {
                var order = FindOrder(orderId);
                var restaurant = FindRestaurant(order.VendorId);
                var lines = order.Products
                    .Select(line => (line, product: FindProduct(restaurant, line.ProductId)))
                    .Where(x => x.product != null)
                    .Select(x => new OrderProduct { ProductId = x.product.Id, Name = x.product.Name, Quantity = x.line.Quantity, TotalCost = x.product.Cost * x.line.Quantity })
                    .ToList();
                if (lines.Count == 0)
                    throw new OloApiException("None of this order's products are on the menu any more.");
                var basket = NewBasket(restaurant.Id, OrderMode.Ordering);
                basket.Products = lines;
                basket.Subtotal = lines.Sum(l => l.TotalCost);
                return Copy(basket);
            }
        }

        Basket NewBasket(long restaurantId, OrderMode mode)
        {
            var restaurant = FindRestaurant(restaurantId);
            if (!restaurant.SupportsOnlineOrdering)
                throw new OloApiException("This restaurant does not take online orders.");
            var basket = new Basket { Id = Guid.NewGuid().ToString("N"), VendorId = restaurantId, Mode = mode, TimeMode = TimeMode.ASAP };
            _baskets[basket.Id] = basket;
            return basket;
        }

        User AddUser(string firstName, string lastName, string email, string password, string contactNumber)
        {
            if (string.IsNullOrWhiteSpace(email) || !email.Contains('@'))
                throw new OloApiException("A valid email address is required.");
            if (string.IsNullOrEmpty(password))
                throw new OloApiException("A password is required.");
            if (FindUser(email) != null)
                throw new OloApiException("An account with this email address already exists.");
            var user = new User { FirstName = firstName, LastName = lastName, EmailAddress = email.Trim(), ContactNumber = contactNumber };
            _data.Users.Add(user);
            return user;
        }

        User StartSession(User user)
        {
            var token = Guid.NewGuid().ToString("N");
            _sessions[token] = user;
            var signedIn = Copy<User>(user);
            signedIn.AuthToken = token;
            return signedIn;
        }

        User SessionUser(string authToken)
        {
            if (authToken == null || !_sessions.TryGetValue(authToken, out var user))
                throw new OloApiException("Please sign in.");
            return user;
        }

        User FindUser(string email) => _data.Users.FirstOrDefault(u => SameEmail(u.EmailAddress, email?.Trim()));

        RestaurantData FindRestaurant(long restaurantId)
            => _data.Restaurants.FirstOrDefault(r => r.Id == restaurantId) ?? throw new OloApiException($"Restaurant {restaurantId} was not found.");

        OrderData FindOrder(string orderId)
            => _data.Orders.FirstOrDefault(o => o.Id == orderId) ?? throw new OloApiException($"Order {orderId} was not found.");

        static Product FindProduct(RestaurantData restaurant, long productId)
            => restaurant?.Menu.SelectMany(c => c.Products).FirstOrDefault(p => p.Id == productId);

        static bool SameEmail(string a, string b) => a != null && string.Equals(a, b, StringComparison.OrdinalIgnoreCase);

        // Great-circle distance in miles.
        static double Miles(double lat1, double lon1, double lat2, double lon2)
        {
            double Rad(double degrees) => degrees * Math.PI / 180;
            var a = Math.Pow(Math.Sin(Rad(lat2 - lat1) / 2), 2) + Math.Cos(Rad(lat1)) * Math.Cos(Rad(lat2)) * Math.Pow(Math.Sin(Rad(lon2 - lon1) / 2), 2);
            return 3958.8 * 2 * Math.Asin(Math.Sqrt(a));
        }

        // Answers are copies, as if they had crossed the network; a derived record copies as its base type.
        static T Copy<T>(T value) => JsonSerializer.Deserialize<T>(JsonSerializer.Serialize(value, Json), Json);

        // The data file: { "restaurants": [...], "users": [...], "orders": [...], "favorites": [...] }.
        class StoreData
        {
            public List<RestaurantData> Restaurants { get; set; } = new List<RestaurantData>();
            public List<User> Users { get; set; } = new List<User>();
            public List<OrderData> Orders { get; set; } = new List<OrderData>();
            public List<FavoriteData> Favorites { get; set; } = new List<FavoriteData>();
        }

        class RestaurantData : Restaurant
        {
            public List<Category> Menu { get; set; } = new List<Category>();
        }

        class OrderData : OrderStatus
        {
            // The account the order belongs to; null for a guest order.
            public string UserEmail { get; set; }
            public List<Delivery> Deliveries { get; set; }
        }

        class FavoriteData : Favorite
        {
            public string UserEmail { get; set; }
        }
    }
}
