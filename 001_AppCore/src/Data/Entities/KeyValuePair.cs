namespace AppCore.Data.Entities
{
    /// <summary>
    /// One stored entry of the key/value store; the value is kept serialized.
    /// </summary>
    public class KeyValuePair
    {
        public StoreKey Key { get; set; }
        public string Value { get; set; }

        public enum StoreKey
        {
            MostRecentOrder,
            OrderIdsPendingCheckIn,
            FlyBuyCustomerToken
        }
    }
}
