// Stands in for the curbside service behind the SDK's API client: sites, customers, orders and order events in memory, seeded from a JSON file.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Serialization;
using FlybuySdk.Api;

namespace FlybuySdk
{
    /// <summary>The service's data. The file is named by the FLYBUY_DATA_FILE setting, else flybuy-data.json beside the app.</summary>
    public sealed class CurbsideStore
    {
        public const string Setting = "FLYBUY_DATA_FILE";
        static readonly object gate = new object();
        static readonly JsonSerializerOptions options = new JsonSerializerOptions { PropertyNameCaseInsensitive = true };
        static CurbsideStore current;

        public List<ApiSite> Sites { get; set; } = new List<ApiSite>();
        public List<ApiCustomer> Customers { get; set; } = new List<ApiCustomer>();
        public List<ApiOrder> Orders { get; set; } = new List<ApiOrder>();
        [JsonIgnore] public List<OrderEvent> Events { get; } = new List<OrderEvent>();

        public static CurbsideStore Current
        {
            get { lock (gate) return current ??= LoadDefault(); }
        }

        /// <summary>Replaces the service's data with the seed in the file.</summary>
        public static CurbsideStore Load(string path)
        {
            var store = Read(path);
            lock (gate) return current = store;
        }

        static CurbsideStore LoadDefault()
        {
            var path = Environment.GetEnvironmentVariable(Setting);
            if (string.IsNullOrEmpty(path))
            {
                path = Path.Combine(AppContext.BaseDirectory, "flybuy-data.json");
                if (!File.Exists(path)) return new CurbsideStore();
            }
            return Read(path);
        }

        static CurbsideStore Read(string path) => JsonSerializer.Deserialize<CurbsideStore>(File.ReadAllText(path), options);

        internal ApiCustomer CustomerByToken(string token) =>
            string.IsNullOrEmpty(token) ? null : Customers.FirstOrDefault(c => c.ApiToken == token);

        internal ApiOrder OrderByCode(string code) =>
            Orders.FirstOrDefault(o => o.RedemptionCode != null && string.Equals(o.RedemptionCode, code, StringComparison.OrdinalIgnoreCase))
            ?? throw new ApiException($"No order has the redemption code {code}.");

        internal ApiOrder OrderOf(ApiCustomer customer, int id) =>
            Orders.FirstOrDefault(o => o.Id == id && o.CustomerId == customer.Id)
            ?? throw new ApiException($"Order {id} was not found.");

        /// <summary>A push message stands for the service's own change to a customer's order, so the record takes it too.</summary>
        internal ApiOrder Pushed(int customerId, int orderId, string state, string customerState, string etaAt)
        {
            lock (this)
            {
                var order = Orders.FirstOrDefault(o => o.Id == orderId && o.CustomerId == customerId);
                if (order == null) return null;
                order.State = state ?? order.State;
                order.CustomerState = customerState ?? order.CustomerState;
                order.EtaAt = etaAt ?? order.EtaAt;
                return order.Copy();
            }
        }

        internal ApiSite Site(int id) =>
            Sites.FirstOrDefault(s => s.Id == id) ?? throw new ApiException($"Site {id} was not found.");
    }

    /// <summary>A failed service call; the API client turns it into an error response.</summary>
    sealed class ApiException : Exception
    {
        public ApiException(string message) : base(message) { }
    }

    /// <summary>An event sent for an order: a customer state or an order state.</summary>
    public sealed class OrderEvent
    {
        public int OrderId { get; set; }
        public int CustomerId { get; set; }
        public string CustomerState { get; set; }
        public string OrderState { get; set; }
        public DateTimeOffset At { get; set; }
    }
}
