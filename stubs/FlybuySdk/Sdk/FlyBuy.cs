// Stands in for the Java side of the SDK's entry point and managers (com/belderel/flybuy/sdk/FlyBuy, .../sdk/manager/*); they reach the service through the API client.
using System.Collections.Generic;
using System.Linq;
using FlybuySdk.Api;
using Java.Interop.Emulation;

namespace FlybuySdk.Sdk
{
    [JavaClass("com/belderel/flybuy/sdk/FlyBuy")]
    public sealed class FlyBuy
    {
        public static readonly FlyBuy INSTANCE = new FlyBuy();

        OrdersManager orders;
        CustomerManager customer;
        SitesManager sites;

        public OrdersManager getOrders() => orders;
        public CustomerManager getCustomer() => customer;
        public SitesManager getSites() => sites;

        public static void configure(object context, string appTokenKey) => INSTANCE.configure(context, null, appTokenKey);

        /// <summary>Starts the SDK afresh: new managers, no customer logged in. The device's push token is kept.</summary>
        public void configure(object context, string baseUrl, string appTokenKey)
        {
            var api = FlyBuyApi.INSTANCE;
            api.setBaseUrl(baseUrl);
            api.setAppTokenKey(appTokenKey);
            api.setCustomerApiToken(null);
            customer = new CustomerManager();
            orders = new OrdersManager();
            sites = new SitesManager();
        }

        /// <summary>Applies an order message to the SDK's orders and reports the order event, or an SdkError.</summary>
        public static void onMessageReceived(Dictionary<object, object> data, object callback)
        {
            var push = PushDataKt.toPushData(data);
            var orders = INSTANCE.orders;
            var order = push == null || orders == null ? null : orders.Apply(push);
            if (order != null)
                Reply.To(callback, new OrderEventInfo(order));
            else
                Reply.To(callback, new SdkError(push == null ? "The message is not a curbside order message."
                    : orders == null ? "The SDK is not configured." : $"Order {push.getId()} was not found."));
        }

        /// <summary>Keeps the device's push token and sends it with the current customer.</summary>
        public static void onNewPushToken(string token)
        {
            FlyBuyApi.INSTANCE.setPushToken(token);
            if (INSTANCE.customer?.getCurrent() != null)
                FlyBuyApi.updateCustomer(new UpdateCustomerRequestData { PushToken = token });
        }
    }

    /// <summary>Calls a Kotlin function once: the result first and the error last.</summary>
    static class Reply
    {
        internal static void To(object callback, params object[] args)
        {
            if (callback != null) JavaVM.Call(callback, "invoke", args);
        }
    }

    [JavaClass("com/belderel/flybuy/sdk/manager/CustomerManager")]
    public sealed class CustomerManager
    {
        Customer current;

        public Customer getCurrent() => current;

        public void loginWithToken(string token, object callback)
        {
            var api = FlyBuyApi.INSTANCE;
            var previous = api.getCustomerApiToken();
            api.setCustomerApiToken(token);
            var response = FlyBuyApi.getCustomer();
            if (response.Error != null)
            {
                api.setCustomerApiToken(previous);
                Reply.To(callback, null, new SdkError(response.Error));
                return;
            }
            var found = (ApiCustomer) response.Body;
            if (api.getPushToken() != null && found.PushToken != api.getPushToken())
                FlyBuyApi.updateCustomer(new UpdateCustomerRequestData { PushToken = api.getPushToken() });
            current = Customer.From(found);
            Reply.To(callback, current, null);
        }

        public void create(CustomerInfo info, CustomerConsent consent, object callback)
        {
            var data = info?.Fill(new CustomerData()) ?? new CustomerData();
            data.TermsOfService = consent?.TermsOfService ?? false;
            data.PushToken = FlyBuyApi.INSTANCE.getPushToken();
            var response = FlyBuyApi.createCustomer(data);
            if (response.Error != null)
            {
                Reply.To(callback, null, new SdkError(response.Error));
                return;
            }
            current = Customer.From((ApiCustomer) response.Body);
            FlyBuyApi.INSTANCE.setCustomerApiToken(current.ApiToken);
            Reply.To(callback, current, null);
        }
    }

    [JavaClass("com/belderel/flybuy/sdk/manager/OrdersManager")]
    public sealed class OrdersManager
    {
        List<Order> orders = new List<Order>();

        public List<object> getAll() => new List<object>(orders);

        /// <summary>All of the customer's orders, as an ArrayList.</summary>
        public void fetch(object callback)
        {
            var response = FlyBuyApi.getOrders();
            if (response.Error == null)
                orders = ((List<ApiOrder>) response.Body).Select(Order.From).ToList();
            Reply.To(callback, response.Error == null ? new List<object>(orders) : null,
                response.Error == null ? null : new SdkError(response.Error));
        }

        public void fetch(string redemptionCode, object callback) =>
            Answer(FlyBuyApi.findOrder(redemptionCode), callback, false);

        public void claim(string redemptionCode, CustomerInfo customerInfo, string pickupType, object callback)
        {
            var data = customerInfo?.Fill(new ClaimOrderRequestData()) ?? new ClaimOrderRequestData();
            data.PickupType = pickupType;
            data.PushToken = FlyBuyApi.INSTANCE.getPushToken();
            Answer(FlyBuyApi.claimOrder(redemptionCode, data), callback, true);
        }

        public void create(int siteID, string partnerIdentifier, CustomerInfo customerInfo, PickupWindow pickupWindow,
            OrderState orderState, object callback)
        {
            var data = customerInfo?.Fill(new CreateOrderRequestData()) ?? new CreateOrderRequestData();
            data.SiteId = siteID;
            data.PartnerIdentifier = partnerIdentifier;
            data.State = orderState?.ToApi();
            data.PickupWindowStart = Text(pickupWindow?.getStart());
            data.PickupWindowEnd = Text(pickupWindow?.getEnd());
            data.PushToken = FlyBuyApi.INSTANCE.getPushToken();
            Answer(FlyBuyApi.createOrder(data), callback, true);
        }

        public void @event(int orderId, CustomerState customerState, object callback) =>
            Answer(FlyBuyApi.@event(new OrderEventRequestData { OrderId = orderId, CustomerState = customerState?.ToApi() }), callback, true);

        /// <summary>Applies a push message to the current customer's order it names; null when there is no such order.</summary>
        internal Order Apply(PushData push)
        {
            var customer = FlyBuy.INSTANCE.getCustomer()?.getCurrent();
            var record = customer == null ? null : CurbsideStore.Current.Pushed(customer.Id, push.getId(),
                push.getOrderState()?.ToApi(), push.getCustomerState()?.ToApi(), push.getEtaAt());
            return record == null ? null : Keep(Order.From(record));
        }

        static string Text(object instant) => instant == null ? null : (string) JavaVM.Call(instant, "toString");

        Order Keep(Order order)
        {
            orders.RemoveAll(o => o.Id == order.Id);
            orders.Add(order);
            return order;
        }

        void Answer(ApiResponse response, object callback, bool keep)
        {
            if (response.Error != null)
            {
                Reply.To(callback, null, new SdkError(response.Error));
                return;
            }
            var order = Order.From((ApiOrder) response.Body);
            Reply.To(callback, keep ? Keep(order) : order, null);
        }
    }

    [JavaClass("com/belderel/flybuy/sdk/manager/SitesManager")]
    public sealed class SitesManager
    {
        readonly List<Site> sites = new List<Site>();

        /// <summary>The sites fetched so far.</summary>
        public List<object> getAll() => new List<object>(sites);

        /// <summary>Finds sites by partner identifier or name: F3(ArrayList of Site, Pagination, SdkError).</summary>
        public void fetch(string query, object page, object callback)
        {
            var response = FlyBuyApi.getSites(query, page, 20);
            if (response.Error != null)
            {
                Reply.To(callback, null, null, new SdkError(response.Error));
                return;
            }
            var result = (GetSitesResponse) response.Body;
            var found = result.Data.Select(Site.From).ToList();
            sites.RemoveAll(s => found.Any(f => f.Id == s.Id));
            sites.AddRange(found);
            Reply.To(callback, new List<object>(found), new Pagination(result.Pages.Current, result.Pages.Total), null);
        }
    }
}
