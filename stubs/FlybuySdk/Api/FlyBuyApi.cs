// Stands in for the Java side of the SDK's API client (com/belderel/flybuy/api/FlyBuyApi): each call is answered by the in-memory curbside service.
using System;
using System.Collections.Generic;
using System.Linq;
using Java.Interop.Emulation;

namespace FlybuySdk.Api
{
    [JavaClass("com/belderel/flybuy/api/FlyBuyApi")]
    public sealed class FlyBuyApi
    {
        public static readonly FlyBuyApi INSTANCE = new FlyBuyApi();
        static readonly string[] ClosedStates = { "completed", "cancelled", "gone" };

        string appTokenKey, baseUrl, customerApiToken, pushToken;

        public string getAppTokenKey() => appTokenKey;
        public void setAppTokenKey(string value) => appTokenKey = value;
        public string getBaseUrl() => baseUrl;
        public void setBaseUrl(string value) => baseUrl = value;
        public string getCustomerApiToken() => customerApiToken;
        public void setCustomerApiToken(string value) => customerApiToken = value;
        public string getPushToken() => pushToken;
        public void setPushToken(string value) => pushToken = value;

        /// <summary>Runs one service call: the app token is required, and the customer's token where the call needs one.</summary>
        static ApiResponse Call(bool needsCustomer, Func<CurbsideStore, ApiCustomer, object> call)
        {
            if (string.IsNullOrEmpty(INSTANCE.appTokenKey))
                return new ApiResponse(null, "The SDK is not configured with an app token.");
            var store = CurbsideStore.Current;
            lock (store)
            {
                var customer = store.CustomerByToken(INSTANCE.customerApiToken);
                if (needsCustomer && customer == null)
                    return new ApiResponse(null, string.IsNullOrEmpty(INSTANCE.customerApiToken)
                        ? "No customer is logged in." : "The customer token is not valid.");
                try
                {
                    return new ApiResponse(call(store, customer), null);
                }
                catch (ApiException e)
                {
                    return new ApiResponse(null, e.Message);
                }
            }
        }

        public static ApiResponse findOrder(string code) => Call(false, (s, c) => s.OrderByCode(code).Copy());

        public static ApiResponse claimOrder(string code, ClaimOrderRequestData data) => Call(true, (s, c) =>
        {
            var order = s.OrderByCode(code);
            if (order.CustomerId != null && order.CustomerId != c.Id)
                throw new ApiException($"The order with the redemption code {code} was claimed by another customer.");
            order.CustomerId = c.Id;
            order.PickupType = data.PickupType ?? order.PickupType;
            order.PushToken = data.PushToken;
            SetCustomer(order, data);
            return order.Copy();
        });

        public static ApiResponse createCustomer(CustomerData data) => Call(false, (s, c) =>
        {
            if (string.IsNullOrEmpty(data.Name))
                throw new ApiException("A customer needs a name.");
            if (!data.TermsOfService)
                throw new ApiException("The terms of service must be accepted.");
            var customer = new ApiCustomer
            {
                Id = s.Customers.Select(x => x.Id).DefaultIfEmpty().Max() + 1,
                ApiToken = Guid.NewGuid().ToString("N"),
                Name = data.Name, Phone = data.Phone, CarType = data.CarType, CarColor = data.CarColor,
                LicensePlate = data.LicensePlate, PushToken = data.PushToken
            };
            s.Customers.Add(customer);
            return customer.Copy();
        });

        public static ApiResponse getCustomer() => Call(true, (s, c) => c.Copy());

        public static ApiResponse updateCustomer(UpdateCustomerRequestData data) => Call(true, (s, c) =>
        {
            c.Name = data.Name ?? c.Name;
            c.Phone = data.Phone ?? c.Phone;
            c.CarType = data.CarType ?? c.CarType;
            c.CarColor = data.CarColor ?? c.CarColor;
            c.LicensePlate = data.LicensePlate ?? c.LicensePlate;
            c.PushToken = data.PushToken ?? c.PushToken;
            return c.Copy();
        });

        public static ApiResponse getOrders() => Call(true, (s, c) =>
            s.Orders.Where(o => o.CustomerId == c.Id).Select(o => o.Copy()).ToList());

        public static ApiResponse createOrder(CreateOrderRequestData data) => Call(true, (s, c) =>
        {
            s.Site(data.SiteId);
            if (string.IsNullOrEmpty(data.PartnerIdentifier))
                throw new ApiException("An order needs a partner identifier.");
            var order = new ApiOrder
            {
                Id = s.Orders.Select(x => x.Id).DefaultIfEmpty().Max() + 1,
                SiteId = data.SiteId, PartnerIdentifier = data.PartnerIdentifier, PickupType = "curbside",
                State = data.State ?? "created", CustomerState = "created", CustomerId = c.Id,
                PickupWindowStart = data.PickupWindowStart, PickupWindowEnd = data.PickupWindowEnd, PushToken = data.PushToken
            };
            SetCustomer(order, data);
            s.Orders.Add(order);
            return order.Copy();
        });

        public static ApiResponse @event(OrderEventRequestData data) => Call(true, (s, c) =>
        {
            var order = s.OrderOf(c, data.OrderId);
            if (ClosedStates.Contains(order.State))
                throw new ApiException($"Order {order.Id} is {order.State}.");
            if (data.CustomerState == null && data.OrderState == null)
                throw new ApiException("An event needs a state.");
            order.CustomerState = data.CustomerState ?? order.CustomerState;
            order.State = data.OrderState ?? order.State;
            s.Events.Add(new OrderEvent { OrderId = order.Id, CustomerId = c.Id, CustomerState = data.CustomerState,
                OrderState = data.OrderState, At = DateTimeOffset.UtcNow });
            return order.Copy();
        });

        /// <summary>Sites whose partner identifier is the query or whose name contains it, a page at a time.</summary>
        public static ApiResponse getSites(string query, object page, object per) => Call(false, (s, c) =>
        {
            int number = page as int? ?? 1, size = per as int? ?? 20;
            var found = s.Sites.Where(x => string.IsNullOrEmpty(query) || x.PartnerIdentifier == query
                || (x.Name ?? "").Contains(query, StringComparison.OrdinalIgnoreCase)).ToList();
            return new GetSitesResponse
            {
                Data = found.Skip((number - 1) * size).Take(size).ToList(),
                Pages = new Pages { Current = number, Total = Math.Max(1, (found.Count + size - 1) / size) }
            };
        });

        public static ApiResponse updateOrder(string code, UpdateOrderRequestData data) => Call(true, (s, c) =>
        {
            var order = s.OrderByCode(code);
            if (order.CustomerId != null && order.CustomerId != c.Id)
                throw new ApiException($"The order with the redemption code {code} belongs to another customer.");
            if (data.getSiteId() != 0) order.SiteId = s.Site(data.getSiteId()).Id;
            order.CustomerName = data.getCustomerName() ?? order.CustomerName;
            order.CustomerPhone = data.getCustomerPhone() ?? order.CustomerPhone;
            order.CustomerCarColor = data.getCustomerCarColor() ?? order.CustomerCarColor;
            order.CustomerCarType = data.getCustomerCarType() ?? order.CustomerCarType;
            order.PartnerIdentifier = data.getPartnerIdentifier() ?? order.PartnerIdentifier;
            order.PushToken = data.getPushToken() ?? order.PushToken;
            return order.Copy();
        });

        static void SetCustomer(ApiOrder order, CustomerFields data)
        {
            order.CustomerName = data.Name ?? order.CustomerName;
            order.CustomerPhone = data.Phone ?? order.CustomerPhone;
            order.CustomerCarType = data.CarType ?? order.CustomerCarType;
            order.CustomerCarColor = data.CarColor ?? order.CustomerCarColor;
            order.CustomerLicensePlate = data.LicensePlate ?? order.CustomerLicensePlate;
        }
    }
}
