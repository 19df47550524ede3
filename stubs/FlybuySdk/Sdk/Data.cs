// Stands in for the Java side of the SDK's data classes (com/belderel/flybuy/sdk/data/...): orders, customers, sites, states, errors.
using System;
using System.Linq;
using FlybuySdk.Api;
using Java.Interop.Emulation;

namespace FlybuySdk.Sdk
{
    /// <summary>A Java enum constant, known by its name.</summary>
    public abstract class JavaEnum
    {
        internal readonly string Name;

        protected JavaEnum(string name) { Name = name; }

        public override string ToString() => Name;
        internal string ToApi() => Name.ToLowerInvariant();
    }

    [JavaClass("com/belderel/flybuy/sdk/data/customer/CustomerState")]
    public sealed class CustomerState : JavaEnum
    {
        public static readonly CustomerState CREATED = new CustomerState("CREATED");
        public static readonly CustomerState EN_ROUTE = new CustomerState("EN_ROUTE");
        public static readonly CustomerState ARRIVED = new CustomerState("ARRIVED");
        public static readonly CustomerState WAITING = new CustomerState("WAITING");
        public static readonly CustomerState COMPLETED = new CustomerState("COMPLETED");
        static readonly CustomerState[] all = { CREATED, EN_ROUTE, ARRIVED, WAITING, COMPLETED };

        CustomerState(string name) : base(name) { }

        internal static CustomerState FromApi(string value) =>
            all.FirstOrDefault(x => string.Equals(x.Name, value, StringComparison.OrdinalIgnoreCase));
    }

    [JavaClass("com/belderel/flybuy/sdk/data/order/OrderState")]
    public sealed class OrderState : JavaEnum
    {
        public static readonly OrderState CREATED = new OrderState("CREATED");
        public static readonly OrderState READY = new OrderState("READY");
        public static readonly OrderState DELAYED = new OrderState("DELAYED");
        public static readonly OrderState CANCELLED = new OrderState("CANCELLED");
        public static readonly OrderState COMPLETED = new OrderState("COMPLETED");
        public static readonly OrderState GONE = new OrderState("GONE");
        public static readonly OrderState UNKNOWN = new OrderState("UNKNOWN");
        static readonly OrderState[] all = { CREATED, READY, DELAYED, CANCELLED, COMPLETED, GONE, UNKNOWN };

        OrderState(string name) : base(name) { }

        internal static OrderState FromApi(string value) =>
            all.FirstOrDefault(x => string.Equals(x.Name, value, StringComparison.OrdinalIgnoreCase)) ?? UNKNOWN;
    }

    [JavaClass("com/belderel/flybuy/sdk/data/common/SdkError")]
    public sealed class SdkError
    {
        readonly string message;

        internal SdkError(string message) { this.message = message; }

        public string userError() => message;
        public override string ToString() => message;
    }

    [JavaClass("com/belderel/flybuy/sdk/data/customer/CustomerInfo")]
    public sealed class CustomerInfo
    {
        readonly string name, phone, carType, carColor, licensePlate;

        public CustomerInfo(string name, string phone, string carType, string carColor, string licensePlate)
        {
            this.name = name;
            this.phone = phone;
            this.carType = carType;
            this.carColor = carColor;
            this.licensePlate = licensePlate;
        }

        public string getName() => name;
        public string getPhone() => phone;
        public string getCarType() => carType;
        public string getCarColor() => carColor;
        public string getLicensePlate() => licensePlate;

        internal T Fill<T>(T data) where T : CustomerFields
        {
            data.Name = name;
            data.Phone = phone;
            data.CarType = carType;
            data.CarColor = carColor;
            data.LicensePlate = licensePlate;
            return data;
        }
    }

    [JavaClass("com/belderel/flybuy/sdk/data/customer/CustomerConsent")]
    public sealed class CustomerConsent
    {
        internal readonly bool TermsOfService;

        public CustomerConsent(bool termsOfService, bool ageVerification) { TermsOfService = termsOfService; }
    }

    [JavaClass("com/belderel/flybuy/sdk/data/room/domain/PickupWindow")]
    public sealed class PickupWindow
    {
        readonly object start, end;

        public PickupWindow(object start) : this(start, null) { }
        public PickupWindow(object start, object end) { this.start = start; this.end = end; }

        public object getStart() => start;
        public object getEnd() => end;
    }

    [JavaClass("com/belderel/flybuy/sdk/data/room/domain/Customer")]
    public sealed class Customer
    {
        internal int Id;
        internal string ApiToken;

        internal static Customer From(ApiCustomer c) => new Customer { Id = c.Id, ApiToken = c.ApiToken };

        public string getApiToken() => ApiToken;
    }

    [JavaClass("com/belderel/flybuy/sdk/data/room/domain/Site")]
    public sealed class Site
    {
        internal int Id;
        internal string PartnerIdentifier;

        internal static Site From(ApiSite s) => new Site { Id = s.Id, PartnerIdentifier = s.PartnerIdentifier };

        public int getId() => Id;
        public string getPartnerIdentifier() => PartnerIdentifier;
    }

    [JavaClass("com/belderel/flybuy/sdk/data/room/domain/Order")]
    public sealed class Order
    {
        internal int Id;
        internal string PartnerIdentifier, PickupType, EtaAt;
        internal OrderState State;
        internal CustomerState CustomerState;
        internal CustomerInfo Customer;

        internal static Order From(ApiOrder o) => new Order
        {
            Id = o.Id, PartnerIdentifier = o.PartnerIdentifier, PickupType = o.PickupType, EtaAt = o.EtaAt, State = OrderState.FromApi(o.State),
            CustomerState = CustomerState.FromApi(o.CustomerState),
            Customer = new CustomerInfo(o.CustomerName, o.CustomerPhone, o.CustomerCarType, o.CustomerCarColor, o.CustomerLicensePlate)
        };

        public int getId() => Id;
        public string getPartnerIdentifier() => PartnerIdentifier;
        public string getPickupType() => PickupType;
        public CustomerState getCustomerState() => CustomerState;
        public CustomerInfo getCustomer() => Customer;
    }

    [JavaClass("com/belderel/flybuy/sdk/data/common/Pagination")]
    public sealed class Pagination
    {
        readonly int currentPage, totalPages;

        public Pagination(int currentPage, int totalPages) { this.currentPage = currentPage; this.totalPages = totalPages; }

        public int getCurrentPage() => currentPage;
        public int getTotalPages() => totalPages;
    }
}
