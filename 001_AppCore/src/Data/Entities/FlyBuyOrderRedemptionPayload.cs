namespace AppCore.Data.Entities
{
    /// <summary>
    /// Result of claiming a curbside redemption code: the customer's API token and the claimed
    /// order's partner identifier (the Olo order id).
    /// </summary>
    public class FlyBuyOrderRedemptionPayload
    {
        public string FlyBuyCustomerToken { get; set; }
        public string OrderId { get; set; }
    }
}
