// Stands in for the Java side of the SDK API client's models (com/belderel/flybuy/api/model, .../network/common/ApiResponse).
using System.Collections.Generic;
using Java.Interop.Emulation;

namespace FlybuySdk.Api
{
    /// <summary>The outcome of one service call: a body, or an error message.</summary>
    [JavaClass("com/belderel/flybuy/api/network/common/ApiResponse")]
    public sealed class ApiResponse
    {
        internal readonly object Body;
        internal readonly string Error;

        internal ApiResponse(object body, string error) { Body = body; Error = error; }
    }

    [JavaClass("com/belderel/flybuy/api/model/Site")]
    public sealed class ApiSite
    {
        public int Id { get; set; }
        public string PartnerIdentifier { get; set; }
        public string Name { get; set; }
    }

    [JavaClass("com/belderel/flybuy/api/model/Customer")]
    public sealed class ApiCustomer
    {
        public int Id { get; set; }
        public string ApiToken { get; set; }
        public string Name { get; set; }
        public string Phone { get; set; }
        public string CarType { get; set; }
        public string CarColor { get; set; }
        public string LicensePlate { get; set; }
        public string PushToken { get; set; }

        internal ApiCustomer Copy() => (ApiCustomer) MemberwiseClone();
    }

    [JavaClass("com/belderel/flybuy/api/model/Order")]
    public sealed class ApiOrder
    {
        public int Id { get; set; }
        public int SiteId { get; set; }
        public string PartnerIdentifier { get; set; }
        public string RedemptionCode { get; set; }
        public string PickupType { get; set; }
        public string State { get; set; }
        public string CustomerState { get; set; }
        public int? CustomerId { get; set; }
        public string CustomerName { get; set; }
        public string CustomerPhone { get; set; }
        public string CustomerCarType { get; set; }
        public string CustomerCarColor { get; set; }
        public string CustomerLicensePlate { get; set; }
        public string PickupWindowStart { get; set; }
        public string PickupWindowEnd { get; set; }
        public string EtaAt { get; set; }
        public string PushToken { get; set; }

        internal ApiOrder Copy() => (ApiOrder) MemberwiseClone();
    }

    [JavaClass("com/belderel/flybuy/api/model/Pages")]
    public sealed class Pages
    {
        internal int Current, Total;
    }

    [JavaClass("com/belderel/flybuy/api/model/GetSitesResponse")]
    public sealed class GetSitesResponse
    {
        internal List<ApiSite> Data;
        internal Pages Pages;
    }

    /// <summary>The customer details sent with a create, claim or update.</summary>
    public abstract class CustomerFields
    {
        internal string Name, Phone, CarType, CarColor, LicensePlate;
    }

    [JavaClass("com/belderel/flybuy/api/model/CustomerData")]
    public sealed class CustomerData : CustomerFields
    {
        internal bool TermsOfService;
        internal string PushToken;
    }

    [JavaClass("com/belderel/flybuy/api/model/UpdateCustomerRequestData")]
    public sealed class UpdateCustomerRequestData : CustomerFields
    {
        internal string PushToken;
    }

    [JavaClass("com/belderel/flybuy/api/model/ClaimOrderRequestData")]
    public sealed class ClaimOrderRequestData : CustomerFields
    {
        internal string PickupType, PushToken;
    }

    [JavaClass("com/belderel/flybuy/api/model/CreateOrderRequestData")]
    public sealed class CreateOrderRequestData : CustomerFields
    {
        internal int SiteId;
        internal string PartnerIdentifier, State, PickupWindowStart, PickupWindowEnd, PushToken;
    }

    [JavaClass("com/belderel/flybuy/api/model/OrderEventRequestData")]
    public sealed class OrderEventRequestData
    {
        internal int OrderId;
        internal string CustomerState, OrderState;
    }

    /// <summary>Changes to an order; the constructor and getters are the ones the 004 binding calls.</summary>
    [JavaClass("com/belderel/flybuy/api/model/UpdateOrderRequestData")]
    public sealed class UpdateOrderRequestData
    {
        readonly int siteId;
        readonly string customerName, customerPhone, customerCarColor, customerCarType, partnerIdentifier, pushToken;

        public UpdateOrderRequestData(int siteId, string customerName, string customerPhone, string customerCarColor,
            string customerCarType, string partnerIdentifier, string pushToken)
        {
            this.siteId = siteId;
            this.customerName = customerName;
            this.customerPhone = customerPhone;
            this.customerCarColor = customerCarColor;
            this.customerCarType = customerCarType;
            this.partnerIdentifier = partnerIdentifier;
            this.pushToken = pushToken;
        }

        public int getSiteId() => siteId;
        public string getCustomerName() => customerName;
        public string getCustomerPhone() => customerPhone;
        public string getCustomerCarColor() => customerCarColor;
        public string getCustomerCarType() => customerCarType;
        public string getPartnerIdentifier() => partnerIdentifier;
        public string getPushToken() => pushToken;
    }
}
