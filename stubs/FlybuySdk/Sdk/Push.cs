// Stands in for the Java side of the SDK's push payload classes (com/belderel/flybuy/sdk/data/push, .../data/order/OrderEventInfo).
using System.Collections.Generic;
using Java.Interop.Emulation;

namespace FlybuySdk.Sdk
{
    [JavaClass("com/belderel/flybuy/sdk/data/push/PushMessagePayload")]
    public sealed class PushMessagePayload
    {
        readonly string messageSource, orderState, customerState, etaAt;
        readonly int id;

        public PushMessagePayload(string messageSource, int id, string orderState, string customerState, string etaAt)
        {
            this.messageSource = messageSource;
            this.id = id;
            this.orderState = orderState;
            this.customerState = customerState;
            this.etaAt = etaAt;
        }

        public string getMessageSource() => messageSource;
        public int getId() => id;
        public string getOrderState() => orderState;
        public string getCustomerState() => customerState;
        public string getEtaAt() => etaAt;
    }

    /// <summary>Reads a push message's data: message_source, order_id, order_state, customer_state, eta_at.</summary>
    [JavaClass("com/belderel/flybuy/sdk/data/push/PushMessagePayloadKt")]
    public static class PushMessagePayloadKt
    {
        /// <summary>Null when the message is not an order message of the curbside service.</summary>
        public static PushMessagePayload toPushMessagePayload(Dictionary<object, object> map)
        {
            if (Get(map, "message_source") is not string source || !int.TryParse(Get(map, "order_id"), out var id))
                return null;
            return new PushMessagePayload(source, id, Get(map, "order_state"), Get(map, "customer_state"), Get(map, "eta_at"));
        }

        static string Get(Dictionary<object, object> map, string key) =>
            map != null && map.TryGetValue(key, out var value) ? value as string : null;
    }

    [JavaClass("com/belderel/flybuy/sdk/data/push/PushData")]
    public sealed class PushData
    {
        readonly string messageSource, etaAt;
        readonly int id;
        readonly OrderState orderState;
        readonly CustomerState customerState;

        public PushData(string messageSource, int id, OrderState orderState, CustomerState customerState, string etaAt)
        {
            this.messageSource = messageSource;
            this.id = id;
            this.orderState = orderState;
            this.customerState = customerState;
            this.etaAt = etaAt;
        }

        public string getMessageSource() => messageSource;
        public int getId() => id;
        public OrderState getOrderState() => orderState;
        public CustomerState getCustomerState() => customerState;
        public string getEtaAt() => etaAt;
    }

    [JavaClass("com/belderel/flybuy/sdk/data/push/PushDataKt")]
    public static class PushDataKt
    {
        public static PushData toPushData(PushMessagePayload payload) => payload == null ? null
            : new PushData(payload.getMessageSource(), payload.getId(),
                payload.getOrderState() == null ? null : OrderState.FromApi(payload.getOrderState()),
                CustomerState.FromApi(payload.getCustomerState()), payload.getEtaAt());

        public static PushData toPushData(Dictionary<object, object> map) => toPushData(PushMessagePayloadKt.toPushMessagePayload(map));
    }

    /// <summary>What onMessageReceived reports: the order and its states after the message.</summary>
    [JavaClass("com/belderel/flybuy/sdk/data/order/OrderEventInfo")]
    public sealed class OrderEventInfo
    {
        readonly Order order;

        internal OrderEventInfo(Order order) { this.order = order; }

        public OrderState getOrderState() => order.State;
        public CustomerState getCustomerState() => order.CustomerState;
        public string getEtaAt() => order.EtaAt;
    }
}
