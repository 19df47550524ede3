// Stands in for the ordering API client library's entities (OloApiClient.Entities): only what the app reads.
using System;
using System.Collections.Generic;
using OloApiClient.Entities.Base;

namespace OloApiClient.Entities
{
    public class Restaurant
    {
        public long Id { get; set; }
        public string Name { get; set; }
        public string StreetAddress { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string Zip { get; set; }
        public string Telephone { get; set; }
        public double Latitude { get; set; }
        public double Longitude { get; set; }
        // Miles from the searched point; set by a search, null otherwise.
        public double? Distance { get; set; }
        public bool SupportsOnlineOrdering { get; set; }
        public bool SupportsNationalMenu { get; set; }
        public bool SupportsManualFire { get; set; }
        // The curbside provider's partner identifier for this restaurant.
        public string ExternalReference { get; set; }
        // "#RRGGBB", or null for the theme's colour.
        public string CustomerMessageColor { get; set; }
    }

    public class Category
    {
        public long Id { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public List<Product> Products { get; set; } = new List<Product>();
    }

    public class Product
    {
        public long Id { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public decimal Cost { get; set; }
        public int? BaseCalories { get; set; }
        public int? MaxCalories { get; set; }
    }

    public class User
    {
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string EmailAddress { get; set; }
        public string ContactNumber { get; set; }
        // Issued when the user signs in; sent with every user call.
        public string AuthToken { get; set; }
    }

    public class OrderStatus
    {
        public string Id { get; set; }
        // The brand's order number, shared with the curbside service as partner identifier.
        public string OloId { get; set; }
        public long VendorId { get; set; }
        public string VendorName { get; set; }
        public OrderState Status { get; set; }
        public DeliveryMode DeliveryMode { get; set; }
        public TimeMode TimeMode { get; set; }
        public DateTime? TimePlaced { get; set; }
        public DateTime? ReadyTime { get; set; }
        public decimal Total { get; set; }
        public bool IsGuestOrder { get; set; }
        public List<OrderProduct> Products { get; set; } = new List<OrderProduct>();
        public string ContactFirstName { get; set; }
        public string ContactLastName { get; set; }
        public string ContactEmail { get; set; }
        public string ContactNumber { get; set; }
        public string VehicleMake { get; set; }
        public string VehicleModel { get; set; }
        public string VehicleColor { get; set; }
        public string VehicleLicensePlate { get; set; }
    }

    public class OrderProduct
    {
        public long ProductId { get; set; }
        public string Name { get; set; }
        public int Quantity { get; set; }
        public decimal TotalCost { get; set; }
    }

    public class DeliveryStatus
    {
        public string OrderId { get; set; }
        // Null when the delivery service reported nothing yet.
        public List<Delivery> Deliveries { get; set; }
    }

    public class Delivery
    {
        public string Id { get; set; }
        public DeliveryState Status { get; set; }
        public string DriverName { get; set; }
    }

    public class Basket
    {
        public string Id { get; set; }
        public long VendorId { get; set; }
        public OrderMode Mode { get; set; }
        public TimeMode TimeMode { get; set; }
        public List<OrderProduct> Products { get; set; } = new List<OrderProduct>();
        public decimal Subtotal { get; set; }
    }

    public class Favorite
    {
        public long Id { get; set; }
        public string Name { get; set; }
        public long VendorId { get; set; }
        public List<OrderProduct> Products { get; set; } = new List<OrderProduct>();
    }

    // Named by an alias in the app; no member is used.
    public class Order { }

    // Named in the option-group manager's signatures only.
    public class OptionGroup { }

    public class BasketChoice { }

    public enum DeliveryMode { Pickup, Curbside, DriveThrough, Dispatch }

    public enum OrderMode { Ordering, PickUp, OrderAheadAsap }

    public enum DeliveryState { NotStarted, InProgress, Complete, Delivered, Cancelled }
}

namespace OloApiClient.Entities
{
    public enum OrderState { Pending, InProgress, Submitted, Completed, Cancelled }
}

namespace OloApiClient.Entities.Base
{
    public enum TimeMode { ASAP, Advance }
}
